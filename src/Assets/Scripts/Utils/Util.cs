/*
 * Static helpers for time formatting and epoch-second conversions, file and folder lookups under
 * the persistent data path with fallback to paths inside the app package, short currency formats,
 * texture size rounding and a server clock. GetTimeStrByTime and LessTenAdd0 both clear and return
 * the same static StringBuilder, so a result must be read or copied before either is called again.
 * The server clock only holds meaningful values after InitServerTime has stored the server's time
 * and the local start point.
 */
using System.Text;
using System.IO;
using UnityEngine;
using System;
using Assets.Scripts.FrameWork.Managers;


namespace Assets.Scripts.Utils
{
	public class Util
	{
		private static StringBuilder sbTmp = new StringBuilder();

		/// <summary>
		/// 通过秒得到时分秒如：00：00：00类型的字符 isShowWord 是否显示小时分钟等文字
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public static StringBuilder GetTimeStrByTime(int time, bool isShowWord = false, bool isShowSec = false)
		{
			// Negative input is clamped to zero. Example: 3725 gives 1 hour, 2 minutes and 5
			// seconds, so the output is "1:02", or "1:02:05" with isShowSec; hours are never
			// padded, while minutes and seconds are padded to two digits.
			time = time < 0 ? 0 : time;
			sbTmp.Remove(0, sbTmp.Length);
			tmpHours = time / 3600;
			tmpMin = (time % 3600) / 60;
			tmpSec = (time % 3600) % 60;
			sbTmp.Append(tmpHours.ToString());
			if (isShowWord)
			{
				sbTmp.Append(LanguageManager.Instance.GetLanguageStr("hour"));
			}
			else
			{
				sbTmp.Append(":");
			}
			if (tmpMin < 10)
			{
				sbTmp.Append("0");
			}
			sbTmp.Append(tmpMin.ToString());
			if (isShowWord)
			{
				sbTmp.Append(LanguageManager.Instance.GetLanguageStr("min"));
			}
			else if (isShowSec)
			{
				// Without seconds or words nothing follows the minutes, so no trailing colon is
				// left.
				sbTmp.Append(":");
			}
			if (isShowSec)
			{
				if (tmpSec < 10)
				{
					sbTmp.Append("0");
				}
				sbTmp.Append(tmpSec.ToString());
				if (isShowWord)
				{
					sbTmp.Append(LanguageManager.Instance.GetLanguageStr("second"));
				}
			}
			return sbTmp;
		}

		/// <summary>
		/// Scratch fields for GetTimeStrByTime; they only hold the parts from the last call.
		/// </summary>
		private static int tmpHours;
		private static int tmpMin;
		private static int tmpSec;
		/// <summary>
		/// 10以下前面加0
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		public static StringBuilder LessTenAdd0(int i)
		{
			// Clearing the shared builder also changes an uncopied result from GetTimeStrByTime.
			// Example: 7 gives "07" and 12 gives "12", while -3 gives "0-3".
			sbTmp.Remove(0, sbTmp.Length);
			if (i < 10)
			{
				sbTmp.Append("0");
			}

			sbTmp.Append(i.ToString());

			return sbTmp;
		}


		/// <summary>
		/// 判断文件是否存在在本地
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool CheckPresisFileExsit(string path)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Application.persistentDataPath);
			sb.Append("/");
			sb.Append(path);
			// A directory at this path reports false because FileInfo only sees files.
			return new FileInfo(sb.ToString()).Exists;
		}


		/// <summary>
		/// 删除本地缓存文件夹
		/// </summary>
		/// <returns></returns>
		public static bool DeleteCacheRoot(string directoryName = null)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Application.persistentDataPath);
			sb.Append("/");
			// With a null or empty name, the whole persistent data folder becomes the target.
			if (!string.IsNullOrEmpty(directoryName))
				sb.Append(directoryName);

			//判断文件夹是否存在，不存在则不需要删除
			if (new DirectoryInfo(sb.ToString()).Exists)
			{
				// Delete(true) removes the folder together with all files and subfolders in it.
				new DirectoryInfo(sb.ToString()).Delete(true);
				Debug.Log(sb.ToString() + "删除成功");
				return true;
			}
			else
			{
				Debug.Log(sb.ToString() + "不存在");
				return false;
			}
		}


		/// <summary>
		/// 得到本地路径（同步方法）
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetPersisPathSynchronize(string path)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Application.persistentDataPath);
			sb.Append("/");
			sb.Append(path);

			//判断文件是否存在，不存在则不需要加载 (a bundle on the stand-in engine is a folder)
			if (new FileInfo(sb.ToString()).Exists == false && !Directory.Exists(sb.ToString()))
			{
				return Util.GetStreamAssetsSyn(path);
			}
			return sb.ToString();
		}


		/// <summary>
		/// 得到本地路径（异步方法）
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetPersisPathASynchronize(string path)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Application.persistentDataPath);
			sb.Append("/");
			sb.Append(path);

			//判断文件是否存在，不存在则不需要加载
			if (new FileInfo(sb.ToString()).Exists == false)
			{
				return Util.GetStreamAssetsASyn(path);
			}

			// The local path becomes a file URL, with three slashes after the scheme on the macOS
			// player and two elsewhere.
			if (Application.platform == RuntimePlatform.OSXPlayer)
			{
				sb.Insert(0, "file:///");
			}
			else
			{
				sb.Insert(0, "file://");
			}

			return sb.ToString();
		}


		/// <summary>
		/// 得到包体内路径（同步方式）
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetStreamAssetsSyn(string path)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Application.dataPath);
			sb.Append("!assets");
			sb.Append("/");
			sb.Append(path);
			return sb.ToString();
		}


		/// <summary>
		/// 得到包体内路径（异步）
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetStreamAssetsASyn(string path)
		{
			StringBuilder sb = new StringBuilder();
			// Builds a jar:file URL that points into the assets folder inside the archive at
			// dataPath.
			sb.Append("jar:file://");
			sb.Append(Application.dataPath);
			sb.Append("!/assets/");
			sb.Append(path);
			return sb.ToString();
		}


		/// <summary>
		/// 货币数量的缩写
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetShortResNum(long value)
		{
			string result = "";

			// Zero and negatives show "0", and values below one million show the plain number.
			if (value <= 0)
			{
				result = "0";
			}
			else if (value < 1000000)
			{
				result = value.ToString();
			}
			else if (value >= 1000000 && value < 1000000000)
			{
				// Truncating to the hundred-thousand below keeps the single decimal from rounding
				// up. 1,999,999 becomes 1,900,000 and shows "1.9m"; in the billion branch
				// 2,345,678,901 becomes 2,300,000,000 and shows "2.3b".
				value = (value / 100000) * 100000;
				double endValue = value * 0.000001f;
				result = string.Format("{0:N1}m", endValue);
			}
			else
			{
				value = (value / 100000000) * 100000000;
				double endValue = value * 0.000000001f;
				result = string.Format("{0:N1}b", endValue);
			}

			return result;
		}

		/// <summary>
		/// 获取UTC的时间
		/// </summary>
		/// <returns></returns>
		public static int GetUtcTime()
		{
			long ticks = DateTime.UtcNow.Ticks;
			DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, 0);

			// A tick is 100 nanoseconds, so dividing the tick difference since the Unix epoch by
			// 10,000,000 gives whole seconds, cast to int.
			return (int)((ticks - time.Ticks) / 10000000);
		}

		/// <summary>
		/// 获取UTC的当天0点时间
		/// </summary>
		/// <returns></returns>
		public static int GetUtcTimeByStrDataZero(string result)
		{
			StringBuilder sb = new StringBuilder();
			// Dots in the date become dashes before the time of day is appended for parsing.
			sb.Append(result.Replace(".", "-"));
			sb.Append(" 00:00:00");
			return GetTimeFromStr(sb.ToString());
		}

		/// <summary>
		/// 获取UTC的当天24点时间
		/// </summary>
		/// <returns></returns>
		public static int GetUtcTimeByStrData24(string result)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(result.Replace(".", "-"));
			sb.Append(" 23:59:59");
			return GetTimeFromStr(sb.ToString());
		}

		/// <summary>
		/// 根据字符串获取UTC时间
		/// </summary>
		/// <returns></returns>
		public static int GetTimeFromStr(string result)
		{
			// Convert.ToDateTime parses with the current culture and yields an unspecified kind,
			// which ToUniversalTime treats as local. The returned seconds are therefore for that
			// wall-clock time in the device's time zone.
			DateTime time = Convert.ToDateTime(result);
			long ticks = time.ToUniversalTime().Ticks;

			DateTime time1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);

			return (int)((ticks - time1970.Ticks) / 10000000);
		}

		/// <summary>
		/// 获取当前0点
		/// </summary>
		/// <returns></returns>
		public static int GetNowDayZero()
		{
			DateTime now = DateTime.UtcNow;

			StringBuilder sb = new StringBuilder();
			// The calendar date comes from UTC, but GetTimeFromStr reads the appended midnight as
			// local time.
			sb.Append(now.ToString("yyyy-MM-dd"));
			sb.Append(" 00:00:00");
			return GetTimeFromStr(sb.ToString());
		}

		/// <summary>
		/// 获取当前24点
		/// </summary>
		/// <returns></returns>
		public static int GetNowDay24()
		{
			DateTime now = DateTime.UtcNow;
			StringBuilder sb = new StringBuilder();
			sb.Append(now.ToString("yyyy-MM-dd"));
			sb.Append(" 23:59:59");
			return GetTimeFromStr(sb.ToString());
		}

		/// <summary>
		/// 获取当前周零点
		/// </summary>
		/// <returns></returns>
		public static int GetCurWeeklyZero()
		{
			DateTime now = DateTime.UtcNow;
			// DayOfWeek numbers Sunday 0 through Saturday 6. On a Wednesday (3), three days are
			// subtracted from today's midnight, giving Sunday's midnight.
			int curWeekly = Convert.ToInt32(now.DayOfWeek.ToString("d"));
			StringBuilder sb = new StringBuilder();
			sb.Append(now.ToString("yyyy-MM-dd"));
			sb.Append(" 00:00:00");
			return GetTimeFromStr(sb.ToString()) - (24 * 60 * 60 * curWeekly);
		}

		/// <summary>
		/// 获取当前周24点
		/// </summary>
		/// <returns></returns>
		public static int GetCurWeekly24()
		{
			DateTime now = DateTime.UtcNow;
			int curWeekly = Convert.ToInt32(now.DayOfWeek.ToString("d"));
			StringBuilder sb = new StringBuilder();
			sb.Append(now.ToString("yyyy-MM-dd"));
			sb.Append(" 23:59:59");
			// Adds the days left until Saturday: on a Wednesday, 6 - 3 = 3 days are added to
			// today's 23:59:59.
			return GetTimeFromStr(sb.ToString()) + (24 * 60 * 60 * (6 - curWeekly));
		}

		/// <summary>
		/// 获取本月第一天0点
		/// </summary>
		/// <returns></returns>
		public static int GetCurMonthZero()
		{
			DateTime now = DateTime.UtcNow;
			DateTime startMonth = new DateTime(now.Year, now.Month, 1);
			StringBuilder sb = new StringBuilder();
			sb.Append(startMonth.ToString("yyyy-MM-dd"));
			sb.Append(" 00:00:00");
			return GetTimeFromStr(sb.ToString());
		}

		/// <summary>
		/// 获取本月最后一天24点
		/// </summary>
		/// <returns></returns>
		public static int GetCurMonth24()
		{
			DateTime now = DateTime.UtcNow;
			DateTime startMonth = new DateTime(now.Year, now.Month, 1);
			// The first of the month plus one month minus one day is the last day of this month,
			// whatever its length.
			DateTime endMonth = startMonth.AddMonths(1).AddDays(-1);
			StringBuilder sb = new StringBuilder();
			sb.Append(endMonth.ToString("yyyy-MM-dd"));
			sb.Append(" 23:59:59");
			return GetTimeFromStr(sb.ToString());
		}

		/// <summary>
		/// 获取指定路径的文件大小
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static long FileSize(string filePath)
		{
			long temp = 0;

			// Anything that is not a file is treated as a folder and its entries are summed
			// recursively. A path that is neither makes GetFileSystemEntries throw.
			if (File.Exists(filePath) == false)
			{
				string[] fileSystemEntries = Directory.GetFileSystemEntries(filePath);
				for (int i = fileSystemEntries.Length, j = 0; j < i; j++)
				{
					temp += FileSize(fileSystemEntries[j]);
				}
			}
			else
			{
				temp = new System.IO.FileInfo(filePath).Length;
			}
			return temp;
		}

		static string mRootPath = string.Empty;
		/// <summary>
		/// exe所在路径
		/// </summary>
		public static string ApplicationRootPath
		{
			get
			{
				// Computed once by dropping the last six characters of dataPath, then cached; a
				// dataPath ending in "/Assets" keeps its trailing slash.
				if (string.IsNullOrEmpty(mRootPath))
				{
					string dataPath = Application.dataPath;
					mRootPath = dataPath.Substring(0, dataPath.Length - 6);
				}
				return mRootPath;
			}
		}

		/// <summary>
		/// 项目所在路径
		/// </summary>
		public static string ProjectPath
		{
			get
			{
				string dataPath = Application.dataPath;
				// Drops seven characters, then cuts two trailing segments: "/a/b/c/Assets" becomes
				// "/a/b/c", then "/a/b", then "/a". With too few slashes, LastIndexOf returns -1
				// and Substring throws.
				dataPath = dataPath.Substring(0, dataPath.Length - 7);
				dataPath = dataPath.Substring(0, dataPath.LastIndexOf('/'));
				dataPath = dataPath.Substring(0, dataPath.LastIndexOf('/'));
				return dataPath;
			}
		}

		/// <summary>
		/// 获得正方形尺寸大小
		/// </summary>
		/// <param name="width">宽</param>
		/// <param name="height">高</param>
		/// <returns></returns>
		public static int GetPower2Size(int width, int height)
		{
			int mithmap = 32; // 最小
			int maxmap = 2048; // 最大
			// The larger side is used. 32 or less gives 32, and 2048 or more is returned unchanged
			// after a log. Anything between rounds up to a power of two: 100 gives log2 of about
			// 6.64, ceiling 7, so 128, while 64 stays 64.
			int result = width >= height ? width : height;
			if (result <= mithmap)
			{
				result = mithmap;
			}
			else if (result >= maxmap)
			{
				Debug.Log("图片尺寸超过2048，需要调整！");
			}
			else
			{
				int t = (int)Math.Ceiling(Math.Log(result, 2));
				result = (int)Math.Pow(2, t);
			}
			return result;
		}

		/// <summary>
		/// 金币数量显示
		/// </summary>
		/// <param name="gold">number of gold coins</param>
		/// <returns></returns>
		public static string GoldNumView(long gold)
		{
			string result = "";

			// Unlike GetShortResNum, there is no truncation, so the decimal rounds: 1,260,000
			// shows "1.3m" here but "1.2m" there. Negatives pass through as plain numbers.
			if (gold < 1000000)
			{
				result = gold.ToString();
			}
			else if (gold >= 1000000 && gold < 1000000000)
			{
				double endValue = gold * 0.000001f;
				result = string.Format("{0:N1}m", endValue);
			}
			else
			{
				double endValue = gold * 0.000000001f;
				result = string.Format("{0:N1}b", endValue);
			}

			return result;
		}

		/// <summary>
		/// 根据情况产生分数
		/// </summary>
		/// <param name="MaxScore"></param>
		/// <param name="npcIndex"></param>
		/// <param name="p"></param>
		/// <param name="q"></param>
		/// <returns></returns>
		public static int GetRandRankScore(int MaxScore, int npcIndex, int p, int q)
		{
			// Each bound is MaxScore reduced by npcIndex times p or q thousandths. MaxScore 1000,
			// npcIndex 2, p 50 and q 10 give a float between 900 and 980, truncated to int.
			return (int)UnityEngine.Random.Range(MaxScore * (1 - npcIndex * p * 0.001f), MaxScore * (1 - npcIndex * q * 0.001f));
		}



		/// <summary>
		/// 初始化服务器时间
		/// </summary>
		/// <param name="servertime"></param>
		public static void InitServerTime(long servertime)
		{
			// The server time arrives in milliseconds and is stored in seconds, paired with the
			// local real-time clock at that moment.
			mServerTime = (int)(servertime / 1000);
			mClientStartTime = Time.realtimeSinceStartup;
		}

		private static int mServerTime = 0;
		private static float mClientStartTime = 0;

		/// <summary>
		/// 获取当前服务器时间 秒
		/// </summary>
		public static int GetCurServerTime
		{
			get
			{
				// Adds the real seconds elapsed since InitServerTime, rounded by Convert.ToInt32.
				// Before initialisation both bases are zero, so this is just the seconds since
				// startup.
				return mServerTime + Convert.ToInt32(Time.realtimeSinceStartup - mClientStartTime);
			}
		}

		/// <summary>
		/// 根据1970开始的秒拿到时间
		/// </summary>
		/// <param name="curSeconds"></param>
		/// <returns></returns>
		public static DateTime GetDateTimeFrom1970Ticks(int curSeconds)
		{
			// TimeZone.ToLocalTime treats the epoch as UTC, so the result is the local date and
			// time for the given seconds since the Unix epoch.
			DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			return dateTime.AddSeconds(curSeconds);
		}

		public static int GetLoginServerTime
		{
			get
			{
				// Returns the server seconds stored at InitServerTime, with no elapsed time added.
				return mServerTime;
			}
		}
	}
}
