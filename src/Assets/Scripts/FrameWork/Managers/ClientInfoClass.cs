namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// One entry of a level's customer queue, built by GameLevelManagerNew from the task table:
    /// who comes (guestId), what it may order (foodWareHouse), after how long (waittime) and with how
    /// much patience (satisfaction). index is the 1-based place in the queue.
    /// </summary>
    public class ClientInfoClass
    {
        /// <summary>
        /// Class_guest id.
        /// </summary>
        public string guestId;

        /// <summary>
        /// Class_guestrequirement id the order is drawn from; the clear mode customer (guesttype 5)
        /// holds several, ';'-separated.
        /// </summary>
        public string foodWareHouse;

        /// <summary>
        /// Seconds between this customer and the next one.
        /// </summary>
        public float waittime;

        /// <summary>
        /// Patience the customer starts with, as a fraction of the full bar.
        /// </summary>
        public float satisfaction;

        public int index;

        /// <summary>
        /// 0 an ordinary customer, 5 the clear mode customer.
        /// </summary>
        public int guesttype;

        /// <summary>
        /// Set when the entry could not be built from the table as it stands; error says why.
        /// </summary>
        public bool haveseterror;

        public string error;

        /// <summary>
        /// Set for customers a guest skill adds during play; they come at once.
        /// </summary>
        public bool isSkillAddGuest;

        /// <summary>
        /// A customer with a skill (Class_guest.Skill other than "0"). Special customers come once
        /// and are not drawn again when a timed level runs out of queue.
        /// </summary>
        public bool IsSpecialGuest
        {
            get
            {
                if (string.IsNullOrEmpty(guestId) || Class_guest.Data == null || !Class_guest.Data.ContainsKey(guestId))
                {
                    return false;
                }
                string skill = Class_guest.Data[guestId].Skill;
                return !string.IsNullOrEmpty(skill) && skill != "0";
            }
        }

        /// <summary>
        /// True when the customer comes without waiting (GameLevelManagerNew.GetWaitTimeByIndex
        /// gives 0).
        /// </summary>
        public bool IsAppearNowGuest
        {
            get { return isSkillAddGuest; }
        }

        /// <summary>
        /// A copy with another wait time; a negative one keeps this entry's. The copy is never a
        /// skill-added customer, the caller marks it.
        /// </summary>
        public ClientInfoClass Clone(int waittime)
        {
            ClientInfoClass info = (ClientInfoClass)MemberwiseClone();
            if (waittime >= 0)
            {
                info.waittime = waittime;
            }
            info.isSkillAddGuest = false;
            return info;
        }
    }
}
