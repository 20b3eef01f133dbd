/*
 * Holds one profile image as settable properties, with a string external_id alongside a numeric
 * long id.
 */
namespace Obsalin
{
public class OlxUserImages
{
    public string external_id  
    { 
        get ;
        set ;
    }
    
    public int height  
    { 
        get ;
        set ;
    }
    
    public long id  
    { 
        get ;
        set ;
    }
    
    public string url  
    { 
        get ;
        set ;
    }

    public OlxUserImages() { }
}
}
