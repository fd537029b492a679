namespace Assets.Scripts.FrameWork.Managers.UserData.Encrypt
{
    /// <summary>
    /// An int kept in memory masked with a key of its own, so the plain count is not stored.
    /// </summary>
    public class EncryptInt
    {
        private static readonly System.Random mRandom = new System.Random();
        private readonly int mKey = mRandom.Next();
        private int mMasked;

        public EncryptInt(int value)
        {
            Set(value);
        }

        public void Set(int value)
        {
            mMasked = value ^ mKey;
        }

        public int GetValue
        {
            get { return mMasked ^ mKey; }
        }
    }
}
