/*
 * Platform hook that shows a message for a longer or shorter time.
 */
namespace E_Notes
{
    public interface IMessage
    {
        void Longtime(string message);
        void Shorttime(string message);
    }
}
