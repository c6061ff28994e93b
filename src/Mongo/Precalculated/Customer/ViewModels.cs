/*
 * Declares CustomerMongo, a class with no members.
 */
namespace Mongo.Precalculated.Customer
{
    public class CustomerMongo { }
}
