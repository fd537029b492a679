using Assets.Scripts.FrameWork.Data;

namespace Assets.Scripts.FrameWork.Managers.GameLevel
{
	/// <summary>
	/// Gamelevels start数据.
	/// </summary>
	public class DataGamelevelStart
	{
        public bool UseNoCD
        {
            get { return mUseNoCD; }
        }
        public bool UseNoBroken
        {
            get { return mUseNoBroken; }
        }


        private bool mUseNoCD;
        private bool mUseNoBroken;
        private bool mUseAddition;
        public bool UseAddition
        {
            get {return mUseAddition; }
        }
		/// <summary>
		/// Initializes a new instance of the class <see cref="DataGamelevelStart"/> class.
		/// </summary>
		/// <param name="nocd">If set to <c>true</c> nocd.</param>
		/// <param name="nobroken">If set to <c>true</c> nobroken.</param>
		public DataGamelevelStart(bool nocd, bool nobroken, bool addition)
		{
            mUseNoBroken = nobroken;
			mUseNoCD = nocd;
            mUseAddition = addition;
		}

        /// <summary>
        /// Sets the no broken.
        /// </summary>
        /// <param name="nobroken">If set to <c>true</c> nobroken.</param>
        public void SetNoBroken(bool nobroken)
        {
            mUseNoBroken = nobroken;
        }
		/// <summary>
		/// Sets the no CD.
		/// </summary>
		/// <param name="nocd">If set to <c>true</c> nocd.</param>
		public void SetNoCD(bool nocd)
		{
			mUseNoCD = nocd;
		}

        public void SetAddition(bool addition)
        {
            mUseAddition = addition;
        }
        /// <summary>
        /// This resets all three start options to off, the same as constructing with false, false,
        /// false.
        /// </summary>
        public void Clear()
        {
            mUseAddition = false;
            mUseNoBroken = false;
            mUseNoCD = false;
        }
    }
}
