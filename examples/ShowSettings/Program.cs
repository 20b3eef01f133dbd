// Opens the settings dialog for a new session and prints what it wrote back when it closes.
using System;
using System.Windows.Forms;
using Obsalin;

AppSession session = new AppSession("ma", "opensooq.com", new AppSettings());
Application.Run(new FrmMaOpensooqComSetting(session));
Console.WriteLine("PhoneFormat: " + session.Cfg.PhoneFormat);
Console.WriteLine("FilterPhoneInitial: " + session.Cfg.FilterPhoneInitial);
Console.WriteLine("IsSaveOnlyHasPhone: " + session.Cfg.IsSaveOnlyHasPhone);
