/*
 * Shape of a notice reply: errno and errmsg strings and a data block listing notices, each with
 * title, content and detail link.
 */
namespace Assets.Scripts.FrameWork.Data
{
    public class NoticeMsg
    {
        public string errno;
        public string errmsg;
        public NoticeDataMsg data;
    }

    public class NoticeDataMsg
    {
        public NoticeItemData[] noticeList;
    }

    public class NoticeItemData
    {
        public string title;
        public string content;
        public string messageDetailUrl;
    }
}
