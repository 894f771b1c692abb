/*
 * Declares an add message that adds nothing to the inherited fields.
 */
namespace SocketModel
{
    public class AddProtocol:CommonProtocol
    { 
      
    }
}
