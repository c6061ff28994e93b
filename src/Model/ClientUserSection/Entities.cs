/*
 * Declares the client user and refresh token classes, both without members.
 */
namespace Model.ClientUserSection
{
    public class ClientUser { }

    public class ClientUserRefreshToken { }
}
