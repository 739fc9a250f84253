/*
 * Auto-play screen controller; InitializeAutoPlayScreen is overridden with an empty body and does
 * nothing.
 */
namespace boots {
public class AutoPlayScreenController : AutoPlayScreenControllerBase
{
    public AutoPlayScreenController()
    {
    }

    public override void InitializeAutoPlayScreen(AutoPlayScreenViewModel autoPlayScreen)
    {
        
    }
    
}
}
