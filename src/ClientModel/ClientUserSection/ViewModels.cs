/*
 * Declares the client-user model as an empty class with no members.
 */
namespace ClientModel.ClientUserSection
{
    public class ClientUserViewModel { }
}
