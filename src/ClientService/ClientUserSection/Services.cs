/*
 * Pairs authentication and client-user service interfaces with classes; neither pair declares any
 * member.
 */
namespace ClientService.ClientUserSection
{
    public interface IAuthenticateService { }

    public class AuthenticateService : IAuthenticateService { }

    public interface IClientUserService { }

    public class ClientUserService : IClientUserService { }
}
