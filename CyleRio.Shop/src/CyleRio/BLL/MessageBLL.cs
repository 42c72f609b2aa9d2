/*
 * Gives MessageModel the data operations of BaseBLL, adding none of its own.
 */
using CyleRio.Entity;

namespace CyleRio.BLL
{
    public class MessageBLL : BaseBLL<MessageModel>
    {
    }
}
