/*
 * Declares an empty product helper interface and an empty class implementing it.
 */
namespace ClientService.ProductSection.Helper
{
    public interface IProductHelper { }

    public class ProductHelper : IProductHelper { }
}
