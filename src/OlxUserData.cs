/*
 * Holds one seller profile as plain settable properties with no logic of its own. The images and
 * showroom_address properties nest the other two model types, so one object carries the whole
 * profile. The parameterless constructor lets it be created empty and filled one property at a
 * time.
 */
namespace Obsalin
{
public class OlxUserData 
{
    public string about  
    { 
        get ;
        set ;
    }
    
    public bool anonymous  
    { 
        get ;
        set ;
    }
    
    public bool has_phone  
    { 
        get ;
        set ;
    }
    
    public int id  
    { 
        get ;
        set ;
    }
    
    public OlxUserImages[] images  
    { 
        get ;
        set ;
    }
    
    public bool is_banned  
    { 
        get ;
        set ;
    }
    
    public bool is_business  
    { 
        get ;
        set ;
    }
    
    public bool is_phone_visible  
    { 
        get ;
        set ;
    }
    
    public string lang  
    { 
        get ;
        set ;
    }
    
    /// <summary>
    /// locations is typed as object, so its shape is not fixed here and callers must check what it
    /// holds before using it.
    /// </summary>
    public object locations  
    { 
        get ;
        set ;
    }
    
    public string name  
    { 
        get ;
        set ;
    }
    
    public bool name_provided  
    { 
        get ;
        set ;
    }
    
    public string phone  
    { 
        get ;
        set ;
    }
    
    public OlxShowroomAddress showroom_address  
    { 
        get ;
        set ;
    }
    
    public string verification_status  
    { 
        get ;
        set ;
    }

    public OlxUserData() { }
}
}
