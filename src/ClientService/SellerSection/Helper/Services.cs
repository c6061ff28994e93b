/*
 * Declares an empty seller helper interface and an empty class implementing it.
 */
namespace ClientService.SellerSection.Helper
{
    public interface ISellerHelper { }

    public class SellerHelper : ISellerHelper { }
}
