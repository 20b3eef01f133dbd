/*
 * Stand-in for the Sunny.UI control library, which no registry here serves: only the types the
 * project uses, each a plain subclass of its Windows Forms counterpart, and BaseConfig<TConfig>,
 * whose Current is the one shared TConfig, created on first use.
 */
using System.Windows.Forms;

namespace Sunny.UI;

public class UIEditForm : Form { }
public class UITabControl : TabControl { }
public class UITextBox : TextBox { }
public class UILabel : Label { }
public class UISymbolButton : Button { }
public class UICheckBox : CheckBox { }
public class UIComboBox : ComboBox { }

public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
{
    private static TConfig current;

    public static TConfig Current => current ??= new TConfig();
}
