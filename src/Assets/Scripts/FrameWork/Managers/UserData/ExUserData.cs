namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// The player's local data, loaded for the logged-in player once the server's data has arrived.
    /// </summary>
    public class ExUserData
    {
        public DataBag Bag;
        public DataAdvert advert;
        public DataIllus illus;
        public DataIllustration Illustration;
        public DataChapter chapter;
        public DataRank rank;
        public DataSevenDayQuest sevenDayQuest;
        public DataTools tools;
        public DataScene Scene;
        public DataSceneOutPut sceneOutPut;
        public DataHalloween halloween;
        public DataAchieve achieve;
        public DataCustomPass Pass;
        public DataUpgrade Upgrade;
        public DataMainInterface mainInterface;
        public DataUserInfo UserInfo;

        /// <summary>
        /// Reads each member's saved state. The fields are filled one by one, so a member's Init may
        /// reach the members loaded before it.
        /// </summary>
        public void Load()
        {
            Bag = UserDataBase.Load<DataBag>();
            advert = UserDataBase.Load<DataAdvert>();
            illus = UserDataBase.Load<DataIllus>();
            Illustration = UserDataBase.Load<DataIllustration>();
            chapter = UserDataBase.Load<DataChapter>();
            rank = UserDataBase.Load<DataRank>();
            sevenDayQuest = UserDataBase.Load<DataSevenDayQuest>();
            tools = UserDataBase.Load<DataTools>();
            Scene = UserDataBase.Load<DataScene>();
            sceneOutPut = UserDataBase.Load<DataSceneOutPut>();
            halloween = UserDataBase.Load<DataHalloween>();
            achieve = UserDataBase.Load<DataAchieve>();
            Pass = UserDataBase.Load<DataCustomPass>();
            Upgrade = UserDataBase.Load<DataUpgrade>();
            mainInterface = UserDataBase.Load<DataMainInterface>();
            UserInfo = UserDataBase.Load<DataUserInfo>();
        }
    }
}
