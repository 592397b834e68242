/*
 * Payload sent through MessagingCenter: a text tag plus optional data, each null unless given.
 */
namespace SuperDad.Controls
{
    public class CommandMessage
    {
        public string Message { get; set; }
        public object Data { get; set; }

        public CommandMessage(string message = null, object data = null)
        {
            Message = message;
            Data = data;
        }
    }
}
