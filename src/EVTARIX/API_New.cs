/*
 * Logs a user in against a remote server and later re-checks that session, by posting request
 * bodies built from Settings.Default values and searching the reply text for marker strings.
 * PostByLogin and both PostBySafe overloads each make a fresh key with GetKey, send it through
 * doPostsq, convert escaped sequences with UnicodeToGB, then inspect the result. PostByLogin
 * verifies the server's key and pass with YzKey and, on success, writes uid, UserName, Pass and
 * MD5Pass into Settings.Default, which PostBySafe reads back, so a successful login must come
 * first.
 */
using EVTARIX.MyClass;
using EVTARIX.Properties;
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;

namespace EVTARIX
{
	public class API_New
	{
		/// <summary>
		/// Result holder filled by PostByLogin; CanUsing reads and writes the EndUsing_ field,
		/// which starts false and is set true only when the reply's code field matches the expected
		/// value.
		/// </summary>
		public class UserInfo
		{
			private string code;

			private string endTime;

			private string macCode;

			private string msg;

			private string passWord;

			private string userName;

			private bool EndUsing_ = false;

			public bool CanUsing
			{
				get
				{
					return EndUsing_;
				}
				set
				{
					EndUsing_ = value;
				}
			}

			public string Code
			{
				get
				{
					return code;
				}
				set
				{
					code = value;
				}
			}

			public string EndTime
			{
				get
				{
					return endTime;
				}
				set
				{
					endTime = value;
				}
			}

			public string MacCode
			{
				get
				{
					return macCode;
				}
				set
				{
					macCode = value;
				}
			}

			public string Msg
			{
				get
				{
					return msg;
				}
				set
				{
					msg = value;
				}
			}

			public string PassWord
			{
				get
				{
					return passWord;
				}
				set
				{
					passWord = value;
				}
			}

			public string UserName
			{
				get
				{
					return userName;
				}
				set
				{
					userName = value;
				}
			}
		}

		/// <summary>
		/// Result of PostBySafe; 非法请求 is the fallback for any reply that matches none of the three
		/// recognised codes.
		/// </summary>
		public enum SafeType
		{
			您被挤下线 = 0,
			正常 = 1,
			帐号已到期 = 2,
			非法请求 = 3
		}

		/// <summary>
		/// Static and public, so every request from every instance uses the current value, and
		/// changing it affects later calls everywhere.
		/// </summary>
		public static string UserAgent = Qimen.Api.QimenResponse.StringDecrypter("");

		/// <summary>
		/// Sends postData and returns the decoded reply, or string.Empty when any exception occurs
		/// (timeout, network error, bad encoding name) or when the reply contains any of three
		/// marker strings.
		/// </summary>
		private string doPostsq(string Url, byte[] postData, string encodingFormat, string referer)
		{
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url.ToString());
				// Without this the body is held back until the server answers an extra interim
				// response before the data is sent.
				httpWebRequest.ServicePoint.Expect100Continue = false;
				httpWebRequest.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
				// The timeout is 10000 ms, so a request that hangs longer than ten seconds throws
				// and is reported as an empty string.
				httpWebRequest.Timeout = 10000;
				httpWebRequest.KeepAlive = true;
				if (referer != Qimen.Api.QimenResponse.StringDecrypter(""))
				{
					httpWebRequest.Referer = referer;
				}
				httpWebRequest.Headers[Qimen.Api.QimenResponse.StringDecrypter("")] = Qimen.Api.QimenResponse.StringDecrypter("bm8tY2FjaGU=");
				httpWebRequest.Headers[Qimen.Api.QimenResponse.StringDecrypter("")] = Qimen.Api.QimenResponse.StringDecrypter("emgtY24=");
				httpWebRequest.UserAgent = UserAgent;
				httpWebRequest.ContentType = Qimen.Api.QimenResponse.StringDecrypter("");
				httpWebRequest.Accept = Qimen.Api.QimenResponse.StringDecrypter("Ki8q");
				// ContentLength must be set before GetRequestStream; the written byte count must
				// match it exactly.
				httpWebRequest.ContentLength = postData.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(postData, 0, postData.Length);
				requestStream.Close();
				// encodingFormat must name an encoding that Encoding.GetEncoding knows, otherwise
				// the throw is caught and the result is empty.
				StreamReader streamReader = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream(), Encoding.GetEncoding(encodingFormat));
				string text = streamReader.ReadToEnd();
				streamReader.Close();
				if (!text.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) && !text.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) && !text.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
				{
					return text;
				}
				return string.Empty;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// If the Base64 conversion throws, the initial value from the decrypter is returned
		/// instead.
		/// </summary>
		private string EncodeBase64(Encoding encode, string source)
		{
			byte[] bytes = encode.GetBytes(source);
			string text = Qimen.Api.QimenResponse.StringDecrypter("");
			try
			{
				text = Convert.ToBase64String(bytes);
			}
			catch
			{
			}
			return text;
		}

		/// <summary>
		/// Creates a new random Guid key, then derives Pass through three hash rounds: hash the
		/// key, append a fixed suffix and hash again, then append the current local time formatted
		/// by a pattern and hash a third time.
		/// </summary>
		private void GetKey(ref string Key, ref string Pass)
		{
			Key = Guid.NewGuid().ToString(Qimen.Api.QimenResponse.StringDecrypter("Tg=="));
			Pass = md5(md5(md5(Key, 32) + Qimen.Api.QimenResponse.StringDecrypter("bmJt"), 32) + DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("eXl5eU1NZGQ=")), 32);
		}

		/// <summary>
		/// Same derivation as above for a key the caller supplies; YzKey repeats this chain to
		/// check a reply.
		/// </summary>
		private void GetKey(string Key, ref string Pass)
		{
			Pass = md5(md5(md5(Key, 32) + Qimen.Api.QimenResponse.StringDecrypter("bmJt"), 32) + DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("eXl5eU1NZGQ=")), 32);
		}

		/// <summary>
		/// With code 16 it returns characters 8 through 23 of the lowercased 32-character hash,
		/// e.g. a 16-character middle slice; any other code returns the full lowercased hash.
		/// </summary>
		internal static string md5(string str, int code)
		{
			if (code == 16)
			{
				return FormsAuthentication.HashPasswordForStoringInConfigFile(str, Qimen.Api.QimenResponse.StringDecrypter("TUQ1")).ToLower().Substring(8, 16);
			}
			return FormsAuthentication.HashPasswordForStoringInConfigFile(str, Qimen.Api.QimenResponse.StringDecrypter("TUQ1")).ToLower();
		}

		/// <summary>
		/// Returns true only when the reply parses and YzKey accepts it; on a parse exception ui is
		/// replaced by a fresh UserInfo and false is returned.
		/// </summary>
		public bool PostByLogin(string UserName, string Pwd, string MacCoder, out UserInfo ui)
		{
			// The caller's MacCoder argument is discarded here and the stored setting is used in
			// the body and in ui.
			MacCoder = Settings.Default.MacCode;
			UserInfo userInfo = (ui = new UserInfo
			{
				UserName = Qimen.Api.QimenResponse.StringDecrypter("")
			});
			string Key = string.Empty;
			string Pass = string.Empty;
			GetKey(ref Key, ref Pass);
			string postDataStr = Qimen.Api.QimenResponse.StringDecrypter("") + UserName + Qimen.Api.QimenResponse.StringDecrypter("") + Pwd + Qimen.Api.QimenResponse.StringDecrypter("") + MacCoder + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.SoftID + Qimen.Api.QimenResponse.StringDecrypter("JmtleT0=") + Key + Qimen.Api.QimenResponse.StringDecrypter("JmdzaWQ9") + Settings.Default.GSID + Qimen.Api.QimenResponse.StringDecrypter("") + Pass;
			byte[] postData = Encoding.UTF8.GetBytes(postDataStr);
			string text = doPostsq(Settings.Default.ServerPath + Qimen.Api.QimenResponse.StringDecrypter(""), postData, Qimen.Api.QimenResponse.StringDecrypter(""), string.Empty);
			text = UnicodeToGB(text);
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOg==")))
			{
				try
				{
					string text2 = string.Empty;
					// Each field is cut out by finding its marker, skipping the marker's length,
					// then taking text up to the next terminator marker; a missing marker makes
					// IndexOf return -1 and usually leads to the caught exception.
					text2 = text.Substring(text.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("LCJrZXkiOiI=")) + Qimen.Api.QimenResponse.StringDecrypter("LCJrZXkiOiI=").Length);
					text2 = text2.Substring(0, text2.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("Ig==")));
					string text3 = string.Empty;
					text3 = text.Substring(text.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("")) + Qimen.Api.QimenResponse.StringDecrypter("").Length);
					text3 = text3.Substring(0, text3.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("Ig==")));
					// The server's pass must equal the chain computed locally over its key, so the
					// two clocks must agree at the granularity of the time format.
					if (!YzKey(text2, text3))
					{
						ui.Msg = Qimen.Api.QimenResponse.StringDecrypter("5pys5Zyw5pe26Ze05aW95YOP5LiN5a+5Ieivt+iuvue9ruato+ehrueUteiEkeezu+e7n+aXtumXtCE=");
						return false;
					}
					string text4 = string.Empty;
					text4 = text.Substring(text.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI=")) + Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI=").Length);
					if (text4.Substring(0, text4.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("Ig=="))) == Qimen.Api.QimenResponse.StringDecrypter("MQ=="))
					{
						ui.CanUsing = true;
					}
					else
					{
						ui.CanUsing = false;
					}
					ui.UserName = UserName;
					ui.PassWord = Pwd;
					ui.MacCode = MacCoder;
					string text5 = string.Empty;
					text5 = text.Substring(text.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("LCJtc2ciOiI=")) + Qimen.Api.QimenResponse.StringDecrypter("LCJtc2ciOiI=").Length);
					text5 = text5.Substring(0, text5.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("Ig==")));
					ui.Msg = text5;
					// These values are only assigned here, not saved; PostBySafe reads UserName,
					// Pass and uid from them.
					Settings.Default.uid = MyStaticClass.SubString(text, Qimen.Api.QimenResponse.StringDecrypter("InVpZCI6Ig=="), Qimen.Api.QimenResponse.StringDecrypter("Ig=="));
					Settings.Default.UserName = UserName;
					Settings.Default.Pass = Pwd;
					Settings.Default.MD5Pass = md5(Pwd, 32);
					return true;
				}
				catch
				{
					ui = new UserInfo();
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Requires a prior successful PostByLogin because the body uses the stored UserName, Pass
		/// and uid; the raw decoded reply is passed out through refstr.
		/// </summary>
		public SafeType PostBySafe(ref string refstr)
		{
			string maccode = Settings.Default.MacCode;
			string Key = string.Empty;
			string Pass = string.Empty;
			GetKey(ref Key, ref Pass);
			string postDataStr = Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.UserName + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.Pass + Qimen.Api.QimenResponse.StringDecrypter("") + maccode + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.SoftID + Qimen.Api.QimenResponse.StringDecrypter("JmtleT0=") + Key + Qimen.Api.QimenResponse.StringDecrypter("JmdzaWQ9") + Settings.Default.GSID + Qimen.Api.QimenResponse.StringDecrypter("") + Pass + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.uid;
			byte[] postData = Encoding.UTF8.GetBytes(postDataStr);
			string text = doPostsq(Settings.Default.ServerPath + Qimen.Api.QimenResponse.StringDecrypter(""), postData, Qimen.Api.QimenResponse.StringDecrypter(""), string.Empty);
			text = UnicodeToGB(text);
			refstr = text;
			// Codes are tested in order, and an empty reply from doPostsq falls through to 非法请求.
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI1Iiw=")))
			{
				return SafeType.正常;
			}
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI0Iiw=")))
			{
				return SafeType.您被挤下线;
			}
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI2Iiw=")))
			{
				return SafeType.帐号已到期;
			}
			return SafeType.非法请求;
		}

		/// <summary>
		/// Identical to the overload above except that the reply text is not returned to the
		/// caller.
		/// </summary>
		public SafeType PostBySafe()
		{
			string maccode = Settings.Default.MacCode;
			string Key = string.Empty;
			string Pass = string.Empty;
			GetKey(ref Key, ref Pass);
			string postDataStr = Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.UserName + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.Pass + Qimen.Api.QimenResponse.StringDecrypter("") + maccode + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.SoftID + Qimen.Api.QimenResponse.StringDecrypter("JmtleT0=") + Key + Qimen.Api.QimenResponse.StringDecrypter("JmdzaWQ9") + Settings.Default.GSID + Qimen.Api.QimenResponse.StringDecrypter("") + Pass + Qimen.Api.QimenResponse.StringDecrypter("") + Settings.Default.uid;
			byte[] postData = Encoding.UTF8.GetBytes(postDataStr);
			string text = doPostsq(Settings.Default.ServerPath + Qimen.Api.QimenResponse.StringDecrypter(""), postData, Qimen.Api.QimenResponse.StringDecrypter(""), string.Empty);
			text = UnicodeToGB(text);
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI1Iiw=")))
			{
				return SafeType.正常;
			}
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI0Iiw=")))
			{
				return SafeType.您被挤下线;
			}
			if (text.Contains(Qimen.Api.QimenResponse.StringDecrypter("ImNvZGUiOiI2Iiw=")))
			{
				return SafeType.帐号已到期;
			}
			return SafeType.非法请求;
		}

		/// <summary>
		/// For each regex match, the first two characters are dropped, the next two hex digits
		/// become the high byte and the rest the low byte, and the pair is decoded as one UTF-16
		/// little-endian character. For a match ending in 4E2D, value2 is 0x4E and value3 is 0x2D,
		/// so the array is {0x2D, 0x4E} and the result is U+4E2D.
		/// </summary>
		private string UnicodeToGB(string text)
		{
			MatchCollection matchCollection = Regex.Matches(text, Qimen.Api.QimenResponse.StringDecrypter(""));
			if (matchCollection != null && matchCollection.Count > 0)
			{
				foreach (Match item in matchCollection)
				{
					string value = item.Value;
					string text2 = value.Substring(2);
					byte[] array = new byte[2];
					int value2 = Convert.ToInt32(text2.Substring(0, 2), 16);
					int value3 = Convert.ToInt32(text2.Substring(2), 16);
					array[0] = (byte)value3;
					array[1] = (byte)value2;
					// Replace swaps every copy of the sequence at once, so a repeated match later
					// in the loop finds nothing left to replace.
					text = text.Replace(value, Encoding.Unicode.GetString(array));
				}
			}
			return text;
		}

		/// <summary>
		/// Recomputes the GetKey chain over Key at the current time and compares it with Pass by
		/// ordinal string equality.
		/// </summary>
		private bool YzKey(string Key, string Pass)
		{
			return Pass == md5(md5(md5(Key, 32) + Qimen.Api.QimenResponse.StringDecrypter("bmJt"), 32) + DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("eXl5eU1NZGQ=")), 32);
		}
	}
}
