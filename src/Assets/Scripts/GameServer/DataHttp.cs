/*
 * Packs a sequence number, a token and a data dictionary into a model, and JsonString serializes
 * that model to JSON with LitJson on each read.
 */
using System.Collections.Generic;

namespace Assets.Scripts.GameServer
{
	public class DataHttpModel
	{
		public int seq;

		public string token;

		public Dictionary<string, object> data;
	}

	public class DataHttp
	{
		private DataHttpModel mModel = new DataHttpModel();

		public DataHttp(int sep, string token, Dictionary<string, object> datas)
		{
			mModel.seq = sep;
			mModel.token = token;
			// A null dictionary is replaced with an empty one, so the model's data field is never
			// null.
			if (datas == null)
			{
				datas = new Dictionary<string, object>();
			}
			mModel.data = datas;
		}

		public string JsonString
		{
			get
			{
				return LitJson.JsonMapper.ToJson(mModel);
			}
		}
	}
}
