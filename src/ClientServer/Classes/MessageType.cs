/*
 * Message kinds without explicit values, numbered 0 to 3 in this order.
 */
namespace ClientServer
{
    public enum MessageType
    {
        Loading,
        Error,
        Success,
        Warning
    }
}
