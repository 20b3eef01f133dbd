/*
 * Holds a showroom's postal address as plain string properties, created empty and then filled
 * through the setters.
 */
namespace Obsalin
{
public class OlxShowroomAddress
{
    public string Pincode  
    { 
        get ;
        set ;
    }
    
    public string addressLine1  
    { 
        get ;
        set ;
    }
    
    public string addressLine2  
    { 
        get ;
        set ;
    }
    
    public string locality  
    { 
        get ;
        set ;
    }
    
    public string city  
    { 
        get ;
        set ;
    }
    
    public string state  
    { 
        get ;
        set ;
    }
    
    /// <summary>
    /// Latitude and longitude are strings, not numbers, so callers must parse them before doing
    /// arithmetic.
    /// </summary>
    public string latitude  
    { 
        get ;
        set ;
    }
    
    public string longitude  
    { 
        get ;
        set ;
    }

    public OlxShowroomAddress() { }
}
}
