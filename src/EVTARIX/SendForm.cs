/*
 * Drives the form's side of group forwarding: it finds open chat windows whose titles match the
 * configured send-group names, records them in GroupFormList, and fetches goods from the server
 * for those groups. Goods come from three sources: server-stored group messages, video or image
 * posts, and agent-shopping orders. All three become json.GroupGoodsClass.DataInfo items that carry their
 * receiving groups. Paging cursors (requestGoodsParamsList, MaxIdOfAgentShopping) stay in fields,
 * so each later request resumes after what was already read. Receive-group mappings are loaded
 * from text or ini files whose separators are the first two characters of
 * Settings.Default.SendGroupID. The window scans lock SendGroupNicName because other threads share
 * it.
 */
using EVTARIX.json;
using EVTARIX.MyClass;
using EVTARIX.Properties;
using Newtonsoft.Json;
using QQ.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace EVTARIX
{
	public partial class SendForm : Form
	{
		/// <summary>
		/// Acts as a start/stop toggle for the background ThreadOpenFun worker. A chat window
		/// handle must be selected first, or it only logs and updates the status grid.
		/// SetSendGroupMsg runs on both branches. While the worker is alive, a second call only
		/// sets Stop2 and leaves the worker to stop itself. Otherwise it starts a new background
		/// thread, locks button3 and button1, and relabels button5 and the timing form's drag
		/// button with the stop text.
		/// </summary>
		public void DragGroups__()
		{
			if (SendForm.PCWechat.Hwnd == IntPtr.Zero)
			{
				SendForm.SetLog("请选择互推微信" + EVTARIX.Language.strings.ShuaxinGroup + "群再试！");
				SendForm.SetDGVMsg2(string.Empty, "当前状态：" + EVTARIX.Language.strings.notxz);
				return;
			}
			SendForm.SetSendGroupMsg();
			if (this.ThreadOpen != null && this.ThreadOpen.IsAlive)
			{
				this.Stop2 = true;
				SendForm.SetLog(EVTARIX.Language.strings.stopxz);
				return;
			}
			this.ThreadOpen = new Thread(this.ThreadOpenFun);
			this.ThreadOpen.IsBackground = true;
			this.button3.Forbidded = true;
			this.button5.Text = EVTARIX.Language.strings.stopxz;
			TimingSendForm.SetDragButtonText(this.button5.Text);
			this.button1.Forbidded = true;
			this.ThreadOpen.Start();
		}

		/// <summary>
		/// Callback for a window enumeration; it always returns true so enumeration visits every
		/// window. It handles only windows with the tested class name. A window whose title is in
		/// SendGroupNicName is added to GroupFormList once, if its title is not empty. A window of
		/// that class with any other title is sent WM_CLOSE, but only while button4 is hidden.
		/// </summary>
		private bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam)
		{
			bool result = false;
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "TXGuiFoundation")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				result = false;
				// SendGroupNicName is shared with other threads. Holding the lock keeps the
				// membership test and the GroupFormList update together as one step.
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
                        result = false;
                        if (GroupFormList.FindIndex(( s) => s.WindowName == stringBuilder.ToString()) < 0 && !string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            SetLog("添加自动互推群：" + stringBuilder.ToString());
                            GroupFormList_Add(hWnd, stringBuilder.ToString());
                        }
                    }
                    else if (!button4.Visible)
                    {
                        SystemApi.SendMessage(hWnd, SystemApi.WM_CLOSE, 0, 0);
                    }
                }
			}
			return true;
		}

		/// <summary>
		/// Same scan as EnumWindowsProc, but for the "ChatWnd" class. Here every matched title is
		/// logged before the duplicate check. Unlike EnumWindowsProc, any window of this class
		/// whose title is not listed is closed whatever button4's state.
		/// </summary>
		private bool EnumWindowsProc2(IntPtr hWnd, IntPtr lParam)
		{
			bool result = false;
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "ChatWnd")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				result = false;
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
                        result = false;
                        // result becomes true only when the window is already registered, and that
                        // blocks a second GroupFormList_Add for the same title.
                        if (GroupFormList.FindIndex(( s) => s.WindowName == stringBuilder.ToString()) >= 0)
                        {
                            result = true;
                        }
                        SetLog(stringBuilder.ToString());
                        if (!result && !string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            SetLog("添加自动收货群：" + stringBuilder.ToString());
                            GroupFormList_Add(hWnd, stringBuilder.ToString());
                        }
                    }
                    else
                    {
                        SystemApi.SendMessage(hWnd, SystemApi.WM_CLOSE, 0, 0);
                    }
                }
			}
			return true;
		}

		/// <summary>
		/// Scan for "ImagePreviewWnd" windows. Unlike the other callbacks, an unlisted title is
		/// added to SendGroupNicName before being registered. So every window of this class is
		/// kept, and later scans treat its title as a known send group.
		/// </summary>
		private bool EnumWindowsProc3(IntPtr hWnd, IntPtr lParam)
		{
			bool result = false;
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "ImagePreviewWnd")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				result = false;
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
                        result = false;
                        if (GroupFormList.FindIndex((MyWeChatGroupFormInfo s) => s.WindowName == stringBuilder.ToString()) < 0 && !string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            SetLog("添加自动收图片群：" + stringBuilder.ToString());
                            GroupFormList_Add(hWnd, stringBuilder.ToString());
                        }
                    }
                    else
                    {
                        SendGroupNicName.Add(stringBuilder.ToString());
                        result = false;
                        if (GroupFormList.FindIndex(( s) => s.WindowName == stringBuilder.ToString()) < 0 && !string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            SetLog("添加自动图片印图群：" + stringBuilder.ToString());
                            GroupFormList_Add(hWnd, stringBuilder.ToString());
                        }
                    }
                }
			}
			return true;
		}

		/// <summary>
		/// Scan for "_WwUrlPluginWnd" windows. Only titles already in SendGroupNicName are
		/// registered, and other windows of this class are left open.
		/// </summary>
		private bool EnumWindowsProc4(IntPtr hWnd, IntPtr lParam)
		{
			bool result = false;
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "_WwUrlPluginWnd")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				result = false;
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
                        result = false;
                        if (GroupFormList.FindIndex( (MyWeChatGroupFormInfo s) => s.WindowName == stringBuilder.ToString()) < 0 && !string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            SetLog("添加自动URL群：" + stringBuilder.ToString());
                            GroupFormList_Add(hWnd, stringBuilder.ToString());
                        }
                    }
                }
			}
			return true;
		}

		/// <summary>
		/// Polls the server for agent orders newer than maxId, limited to the adzone PIDs of groups
		/// that currently have an open window. Orders whose PID maps to no receiving group, and
		/// goods that are missing or whose Status is not 1, are skipped. Orders for the same goods
		/// are merged into one item. For example, two orders for goods id 123 going to groups G1
		/// and G2 give one item whose RevGroupList is [G1, G2].
		/// </summary>
		private List<json.GroupGoodsClass.DataInfo> getAgentShopping( ulong maxId)
		{
			List<json.GroupGoodsClass.DataInfo> list = new List<json.GroupGoodsClass.DataInfo>();
			// Works on a cloned snapshot so the filter below is unaffected if other threads add
			// windows to GroupFormList meanwhile.
			List<MyWeChatGroupFormInfo> groupFormTempList = ConeClass.Clone<List<MyWeChatGroupFormInfo>>(GroupFormList);
			List<MyWeChatGroupFormInfo> list2 = groupAdzoneList.FindAll((MyWeChatGroupFormInfo s) => groupFormTempList.FindIndex((MyWeChatGroupFormInfo c) => c.WindowName == s.WindowName) >= 0);
			string text = string.Empty;
			foreach (MyWeChatGroupFormInfo item in list2)
			{
				// Joins the PIDs with commas. For example, PIDs "p1" and "p2" become "p1,p2"; with
				// no matching group the appids value is empty.
				text = ((string.IsNullOrEmpty(text) ? item.AdzonePid : (text + "," + item.AdzonePid)));
			}
			MyHttpRequest myHttpRequest = new MyHttpRequest();
			myHttpRequest.Method = "POST";
			string url = AppConfig.UrlHead + "agentShopping";
			myHttpRequest.PostData = Encoding.UTF8.GetBytes("fieldid=" + maxId + "&appids=" + text);
			string response = myHttpRequest.HttpRequest(url, null);
			bool success = false;
			json.AgentShoppingClass.Returngoods returngoods = JsonFormat.Str_To_Class<json.AgentShoppingClass.Returngoods>(response, out success);
			if (returngoods != null && returngoods.Code == 1002 && returngoods.Data != null && returngoods.Data.Length > 0)
			{
				json.AgentShoppingClass.DataInfo[] data = returngoods.Data;
				foreach (json.AgentShoppingClass.DataInfo it in data)
				{
					string mySlGoodsid = it.Dtkgoodsid;
					var text2 = it.Taogoodsid;
					var text3 = getRevGroupNameFromPid(it.Pid);
					if (string.IsNullOrEmpty(text3))
					{
						continue;
					}
					// Items are keyed by Taogoodsid, because SlGoodsid is set to text2 below.
					int num = list.FindIndex(( s) => s.SlGoodsid == text2);
					if (num < 0)
					{
						DataokeInfo.DocumentInfo goodsInfo = DataokeInfo.getGoodsInfo(mySlGoodsid, text2);
						if (goodsInfo == null || goodsInfo.Status != 1)
						{
							continue;
						}
						var value = string.Empty;
						if (!string.IsNullOrEmpty(goodsInfo.GoodsImgUrl))
						{
							value = MyStaticClass.SubString_Last(goodsInfo.GoodsImgUrl, "/", string.Empty);
						}
						json.GroupGoodsClass.DataInfo action = new json.GroupGoodsClass.DataInfo
						{
							SlGoodsid = text2,
							SlGoodsurl = getExceptionData(goodsInfo.GoodsUrl),
							SlQuanurl = getExceptionData(goodsInfo.CouponLink),
							SlGroupId = string.Empty,
							SlGoodsShortTitle = getExceptionData(goodsInfo.GoodsTitle),
							SlGoodstitle = getExceptionData(goodsInfo.GoodsTitle),
							SlGoodsSellingpoint = getExceptionData(goodsInfo.Sellingpoint),
							SlGoodsImgUrl = getExceptionData(goodsInfo.GoodsImgUrl),
							SlGoodsimg = getExceptionData(value),
							SlGoodsImg = getExceptionData(value),
							SlContent = getExceptionData(goodsInfo.DocumentText),
							SlGoodsprice = getExceptionData(goodsInfo.GoodsPrice),
							SlQuanprice = getExceptionData(goodsInfo.CouponPrice),
							SlQuannum = getExceptionData(goodsInfo.CouponCount),
							SlQuantime = string.Empty,
							SlType = "51",
							IsAgentShopping = true,
							RevGroupList = new List<string> { text3 }
						};
						list.Add(action);
					}
					else
					{
						if (list[num].RevGroupList.FindIndex((string s) => s == text3) < 0)
						{
							list[num].RevGroupList.Add(text3);
						}
					}
				}
				// The cursor moves forward only. A missing or unparsable Maxid, or one not above
				// maxId, leaves MaxIdOfAgentShopping unchanged, so the same range is asked for
				// again next time.
				ulong num2 = 0uL;
				try
				{
					num2 = Convert.ToUInt64(returngoods.Maxid);
				}
				catch
				{
				}
				if (num2 > maxId)
				{
					MaxIdOfAgentShopping = num2;
				}
			}
			return list;
		}

		/// <summary>
		/// Loads the full blocked-shop list once. While AllBlackShopList is not empty it does
		/// nothing. Otherwise it asks for pages of 200, starting at page 1. It stops at the first
		/// reply that fails to parse or has an empty list, and appends every page before that one.
		/// </summary>
		private void GetAllBlackShops()
		{
			if (AllBlackShopList.Count <= 0)
			{
				MyHttpRequest myHttpRequest = new MyHttpRequest();
				myHttpRequest.Method = "POST";
				myHttpRequest.SetDefault();
				MyParameInfo myParameInfo = new MyParameInfo();
				myParameInfo.Name = "user";
				myParameInfo.Value = "YOUR_API_USER";
				myHttpRequest.ParameInfoList.Add(myParameInfo);
				MyParameInfo myParameInfo2 = new MyParameInfo();
				myParameInfo2.Name = "pass";
				myParameInfo2.Value = "YOUR_API_PASSWORD";
				myHttpRequest.ParameInfoList.Add(myParameInfo2);
				string text = string.Empty;
				var i = 1;
				const int num = 200;
				AllBlackShopList.Clear();
				while (true)
				{
					string url = string.Format(AppConfig.UrlHead + "getApi?page={0}&num={1}", new object[]
					{
						i,
						num
					});
					text = myHttpRequest.HttpRequest(url, null);
					bool success = false;
					var blackShopInfo = JsonFormat.Str_To_Class<BlackShopInfo>(text, out success);
					if (!success || blackShopInfo == null || blackShopInfo.List == null || blackShopInfo.List.Length < 1)
					{
						break;
					}
					AllBlackShopList.AddRange(blackShopInfo.List);
					i++;
				}
			}
		}

		/// <summary>
		/// Turns every non-empty message of every page into one goods item, parsed with that page's
		/// group uin. Pages with no uin or no data are skipped. The progress notice is logged once,
		/// before the first message parsed, and not at all when there is nothing to parse.
		/// </summary>
		private List<json.GroupGoodsClass.DataInfo> getAnalysisGoodsData(json.GroupGoodsClass.ServerGroupMsg groupMsdData)
		{
			var value = false;
			List<json.GroupGoodsClass.DataInfo> list = new List<json.GroupGoodsClass.DataInfo>();
			json.GroupGoodsClass.ServerGroupMsg.PageInfolist[] pagelist = groupMsdData.Pagelist;
			foreach (json.GroupGoodsClass.ServerGroupMsg.PageInfolist pageInfolist in pagelist)
			{
				if (pageInfolist != null && pageInfolist.Data != null && !string.IsNullOrEmpty(pageInfolist.Groupuin) && pageInfolist.Data.Length > 0)
				{
					json.GroupGoodsClass.ServerGroupMsg.DataInfo[] data = pageInfolist.Data;
					foreach (json.GroupGoodsClass.ServerGroupMsg.DataInfo dataInfo in data)
					{
						if (dataInfo != null && !string.IsNullOrEmpty(dataInfo.Msg))
						{
							if (!value)
							{
								value = true;
								SetLog(EVTARIX.Language.strings.analysisMsgStr);
							}
							json.GroupGoodsClass.DataInfo goodsInfoFromGroupMessage = AnalysisGroupMessage.GetGoodsInfoFromGroupMessage(dataInfo.Msg, pageInfolist.Groupuin, string.Empty);
							list.Add(goodsInfoFromGroupMessage);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Maps null to string.Empty and returns any other string as-is.
		/// </summary>
		private string getExceptionData(string str)
		{
			return string.IsNullOrEmpty(str) ? string.Empty : str;
		}

		/// <summary>
		/// Returns an empty item with succ false for entries that have a video URL. For text
		/// entries, succ comes from the group message parser. On success, the entry's image URL and
		/// the file name after its last "/" are attached before the item is built.
		/// </summary>
		private json.GroupGoodsClass.DataInfo getGoodsInfoFromDocument(json.VideoDataClass.DataInfo di, string groupUin, string groupNic, out bool succ)
		{
			json.GroupGoodsClass.DataInfo result = new json.GroupGoodsClass.DataInfo();
			succ = false;
			if (!string.IsNullOrEmpty(di.videourl))
			{
				return result;
			}
			AnalysisGroupMessage.GroupMessageResult groupMessageResult = AnalysisGroupMessage.GetGroupMessageResult(di.text, out succ, groupUin, groupNic);
			if (!succ)
			{
				return result;
			}
			groupMessageResult.ImageUrl = di.imgurl;
			if (!string.IsNullOrEmpty(groupMessageResult.ImageUrl))
			{
				groupMessageResult.ImageName = MyStaticClass.SubString_Last(groupMessageResult.ImageUrl, "/", string.Empty);
			}
			return AnalysisGroupMessage.getGoodsInfoFromGroupMessageResult(groupMessageResult);
		}

		/// <summary>
		/// Builds one batch of goods for the checked source groups. It returns null when no group
		/// is checked. Video and image posts from groups flagged IsVideo come first, in the order
		/// they arrive. Server group messages follow, with those from CheckedPrivateGroupList
		/// groups placed ahead of the rest.
		/// </summary>
		private List<json.GroupGoodsClass.DataInfo> GetGoodsList( List<string> CheckedPrivateGroupList,  List<GatherGroupClass> groupCheckList)
		{
			if (groupCheckList == null || groupCheckList.Count < 1)
			{
				return null;
			}
			List<string> list = new List<string>();
			foreach (GatherGroupClass groupCheck in groupCheckList)
			{
				if (groupCheck.IsVideo)
				{
					list.Add(groupCheck.uin);
				}
			}
			List<json.VideoDataClass.DataInfo> list2 = new List<json.VideoDataClass.DataInfo>();
			if (list.Count > 0)
			{
				list2 = getVideo(list.ToArray());
			}
			string text = string.Empty;
			// Only groups that have a stored cursor are sent. A checked group missing from
			// requestGoodsParamsList gets no server messages.
			List<json.GroupListClass.MaxIdOfGroup> list3 = requestGoodsParamsList.FindAll((json.GroupListClass.MaxIdOfGroup s) => groupCheckList.FindIndex((GatherGroupClass c) => c.uin == s.GroupId) >= 0);
			if (list3 != null && list3.Count > 0)
			{
				string arg = string.Empty;
				string arg2 = string.Empty;
				foreach (json.GroupListClass.MaxIdOfGroup item2 in list3)
				{
					if (item2.MaxId == null)
					{
						item2.MaxId = "0";
					}
					// Builds the JSON array by hand. For example, groups A (maxid 5) and B (maxid
					// null, set to "0") give
					// [{"groupuin":"A","maxid":"5"},{"groupuin":"B","maxid":"0"}].
					arg = arg + arg2 + string.Format("{{\"groupuin\":\"{0}\",\"maxid\":\"{1}\"}}", item2.GroupId, item2.MaxId);
					arg2 = ",";
				}
				text = string.Format("[{0}]", arg);
			}
			List<json.GroupGoodsClass.DataInfo> list4 = new List<json.GroupGoodsClass.DataInfo>();
			json.GroupGoodsClass.ServerGroupMsg serverGroupMsg = new json.GroupGoodsClass.ServerGroupMsg();
            if (!string.IsNullOrEmpty(text))
            {
                MyHttpRequest myHttpRequest = new MyHttpRequest();
                myHttpRequest.Method = "POST";
                myHttpRequest.PostData = Encoding.UTF8.GetBytes("data=" + text);
                string response = myHttpRequest.HttpRequest(UrlClass.ReadGroupMsgUrl, null);
                var success = false;
                json.GroupGoodsClass.ServerGroupMsg str_To_Class = JsonFormat.Str_To_Class<json.GroupGoodsClass.ServerGroupMsg>(response, out success);
                if (success && str_To_Class != null && str_To_Class.Pagelist != null && str_To_Class.Pagelist.Length > 0)
                {
                    list4 = getAnalysisGoodsData(str_To_Class);
                    json.GroupGoodsClass.ServerGroupMsg.PageInfolist[] pagelist = str_To_Class.Pagelist;
                    for (var j = 0; j < pagelist.Length; j++)
                    {
                        var ss = pagelist[j];
                        // Saves each page's new Maxid so the next call asks only for newer
                        // messages. Pages with an empty Maxid keep the old cursor.
                        var num = requestGoodsParamsList.FindIndex(s => s.GroupId == ss.Groupuin);
                        if (num >= 0 && !string.IsNullOrEmpty(ss.Maxid))
                        {
                            requestGoodsParamsList[num].MaxId = ss.Maxid;
                        }
                    }
                    if (CheckedPrivateGroupList != null && CheckedPrivateGroupList.Count > 0)
                    {
                        var list5 = new List<json.GroupGoodsClass.DataInfo>();
                        var k = 0;
                        foreach (var goods_item in list4)
                        {
                            if (string.IsNullOrEmpty(CheckedPrivateGroupList.Find(s => s == goods_item.SlGroupId)))
                            {
                                list5.Add(goods_item);
                                continue;
                            }
                            // Private-group items are inserted at a rising index, so they move to
                            // the front and keep their relative order. For example, items [x, P1,
                            // y, P2], with P1 and P2 private, become [P1, P2, x, y].
                            list5.Insert(k++, goods_item);
                        }
                        list4 = list5;
                    }
                }
            }
			if (list2 != null && list2.Count > 0)
			{
				if (list4 == null)
				{
					list4 = new List<json.GroupGoodsClass.DataInfo>();
				}
				// num2 starts at -1, so each ++num2 insert puts the next video-derived item right
				// after the previous one, ahead of all server items.
				int num2 = -1;
				SetLog(list2.Count + " " + EVTARIX.Language.strings.aimageData);
				foreach (json.VideoDataClass.DataInfo videoData in list2)
				{
					if (!string.IsNullOrEmpty(videoData.text))
					{
						videoData.text = videoData.text.Replace("\n", "\r\n");
					}
					if (videoData.type == "video")
					{
						if (!string.IsNullOrEmpty(videoData.videourl))
						{
							json.GroupGoodsClass.DataInfo action = new json.GroupGoodsClass.DataInfo
							{
								SlGoodsImgUrl = videoData.videourl,
								SlType = "3",
								IsVideoGather = true,
								SlGroupId = videoData.gid
							};
							list4.Insert(++num2, action);
						}
					}
					else
					{
						var succ = false;
						var goodsInfoFromDocument = getGoodsInfoFromDocument(videoData, videoData.gid, string.Empty, out succ);
						// When a text post does not parse as goods, its image and its text are
						// queued separately, as type "1" and type "2" items, so the post is still
						// forwarded.
						if (!succ)
						{
							if (!string.IsNullOrEmpty(videoData.imgurl))
							{
								json.GroupGoodsClass.DataInfo item = new json.GroupGoodsClass.DataInfo
								{
									SlGoodsImgUrl = videoData.imgurl,
									SlType = "1",
									IsVideoGather = true,
									SlGroupId = videoData.gid
								};
								list4.Insert(++num2, item);
							}
							if (!string.IsNullOrEmpty(videoData.text))
							{
								json.GroupGoodsClass.DataInfo item2 = new json.GroupGoodsClass.DataInfo
								{
									SlContent = videoData.text,
									SlType = "2",
									IsVideoGather = true,
									SlGroupId = videoData.gid
								};
								list4.Insert(++num2, item2);
							}
						}
						else
						{
							list4.Insert(++num2, goodsInfoFromDocument);
						}
					}
				}
			}
			return list4;
		}

		/// <summary>
		/// Returns the shared GroupFormList instance itself, so callers see and change the live
		/// list.
		/// </summary>
		private List<MyWeChatGroupFormInfo> GetGroupFormList__()
		{
			return GroupFormList;
		}

		/// <summary>
		/// Refreshes the per-group cursors from the user's group list. With onlyMaxId set, only
		/// requestGoodsParamsList is replaced, silently. Otherwise MyGroupList is replaced too,
		/// receive groups are reloaded from the default file, and the group count is logged. A
		/// failed or empty reply leaves both lists unchanged.
		/// </summary>
		private void GetGroupList( bool onlyMaxId)
		{
			MyHttpRequest myHttpRequest = new MyHttpRequest();
			myHttpRequest.TimeOut = 5000;
			string url = UrlClass.GetGroupListUrl + HttpUtility.UrlEncode(Settings.Default.UserName, Encoding.UTF8);
			string str_From_Old = myHttpRequest.HttpRequest(url, null);
			List<json.GroupListClass.GroupInfo> list = new List<json.GroupListClass.GroupInfo>();
			var success = false;
			list = JsonFormat.Str_To_Class<List<json.GroupListClass.GroupInfo>>(str_From_Old, out success);
			if (list != null && success != false && list.Count > 0)
			{
				List<json.GroupListClass.MaxIdOfGroup> list2 = new List<json.GroupListClass.MaxIdOfGroup>();
				foreach (json.GroupListClass.GroupInfo item in list)
				{
					json.GroupListClass.MaxIdOfGroup item2 = new json.GroupListClass.MaxIdOfGroup
					{
						GroupId = item.Uin,
						MaxId = item.Maxid
					};
					list2.Add(item2);
				}
				requestGoodsParamsList = list2;
				if (!onlyMaxId)
				{
					MyGroupList = list;
					// This must run after MyGroupList is assigned, because GetGroupSetOfServer
					// writes its receive lists into the entries of MyGroupList.
					GetGroupSetOfServer();
					SetLog(string.Format(EVTARIX.Language.strings.noticeGrounp, list.Count));
				}
			}
			else if (!onlyMaxId)
			{
				SetLog(EVTARIX.Language.strings.noticeMission);
			}
		}

		/// <summary>
		/// Reads the per-account ini file, in the same line format as GetGroupSetOfServer, into one
		/// entry per source uin with its receive groups. When the account file is missing, the
		/// default list is copied in first. With no qqNumber, or no file, it returns an empty list.
		/// Settings.Default.SendGroupID must have at least two characters.
		/// </summary>
		private List<GatherGroupFileClass> GetGroupSetOfQQPlus()
		{
			List<GatherGroupFileClass> list = new List<GatherGroupFileClass>();
			if (!string.IsNullOrEmpty(qqNumber))
			{
				char arg = Settings.Default.SendGroupID[0];
				char arg2 = Settings.Default.SendGroupID[1];
				var path = System.Windows.Forms.Application.StartupPath + "\\开单模块\\" + qqNumber + ".ini";
				var text = System.Windows.Forms.Application.StartupPath + "\\设置\\DefaultUinList.txt";
				if (!File.Exists(path) && File.Exists(text))
				{
					try
					{
						if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\开单模块"))
						{
							Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\开单模块");
						}
						if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\设置\\" + qqNumber))
						{
							Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\设置\\" + qqNumber);
						}
						File.Copy(text, path);
					}
					catch
					{
					}
				}
				if (File.Exists(path))
				{
					StreamReader streamReader = new StreamReader(path);
					string text2 = string.Empty;
					while ((text2 = streamReader.ReadLine()) != null)
					{
						string[] array = text2.Split(new string[1]
						{
							arg.ToString()
						}, StringSplitOptions.RemoveEmptyEntries);
						// Lines without a value after the first separator are skipped. Empty
						// pieces are dropped, so doubled separators produce no blank group names.
						if (array.Length > 1)
						{
							string text3 = array[0];
							string text4 = array[1];
							string[] array2 = text4.Split(new string[1]
							{
								arg2.ToString()
							}, StringSplitOptions.RemoveEmptyEntries);
							List<string> list2 = new List<string>();
							string[] array3 = array2;
							foreach (string item in array3)
							{
								list2.Add(item);
							}
							GatherGroupFileClass item2 = new GatherGroupFileClass
							{
								uin = text3,
								RevGroupList = list2
							};
							list.Add(item2);
						}
					}
					streamReader.Close();
				}
			}
			return list;
		}

		/// <summary>
		/// Applies the default receive-group file to MyGroupList. Each line is split once on the
		/// first SendGroupID character into a sending uin and a list split on the second character.
		/// The matching group's RevGroupList is cleared and then refilled. Lines for uins not in
		/// MyGroupList are ignored, and a later line for the same uin replaces an earlier one.
		/// </summary>
		private void GetGroupSetOfServer()
		{
			var path = System.Windows.Forms.Application.StartupPath + "\\设置\\DefaultUinList.txt";
			var text = Settings.Default.SendGroupID[0] + "";
			var text2 = Settings.Default.SendGroupID[1] + "";
			if (File.Exists(path))
			{
				StreamReader streamReader = new StreamReader(path);
				string text3 = string.Empty;
				while ((text3 = streamReader.ReadLine()) != null)
				{
					string[] array = text3.Split(new string[1]
					{
						text
					}, StringSplitOptions.RemoveEmptyEntries);
					if (array.Length <= 1)
					{
						continue;
					}
					var sg = new
					{
						sendGroupId = array[0]
					};
					string[] array2 = array[1].Split(new string[1]
					{
						text2
					}, StringSplitOptions.RemoveEmptyEntries);
					var num = MyGroupList.FindIndex((json.GroupListClass.GroupInfo s) => s.Uin == sg.sendGroupId);
					if (num >= 0)
					{
						MyGroupList[num].RevGroupList.Clear();
						string[] array3 = array2;
						foreach (string item in array3)
						{
							MyGroupList[num].RevGroupList.Add(item);
						}
					}
				}
				streamReader.Close();
			}
		}

		/// <summary>
		/// Returns the group's last update time as text, or "0" when the request or parse fails.
		/// </summary>
		private string GetGroupUpdateTime(string uin)
		{
			string result = "0";
			MyHttpRequest myHttpRequest = new MyHttpRequest();
			myHttpRequest.TimeOut = 5000;
			string url = UrlClass.GetGroupNewTimeUrl + HttpUtility.UrlEncode(uin, Encoding.UTF8);
			string str_From_Old = myHttpRequest.HttpRequest(url, null);
			json.GroupSendLastTime groupSendLastTime = new json.GroupSendLastTime();
			var value = false;
			groupSendLastTime = JsonFormat.Str_To_Class<json.GroupSendLastTime>(str_From_Old, out value);
			if (value && groupSendLastTime != null)
			{
				result = groupSendLastTime.Time.ToString();
			}
			return result;
		}

		/// <summary>
		/// Makes sure the cache folder exists and returns the full path of a fixed image file
		/// inside it, not the folder.
		/// </summary>
		private string getImageCacheDir()
		{
			string text = System.Windows.Forms.Application.StartupPath + "\\缓存数据";
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			return text + "\\微分享图片.png";
		}

		/// <summary>
		/// Seeds MaxIdOfAgentShopping from the digits after the marker text in the fetched page. An
		/// empty page, no match, or a number that does not fit in a ulong leaves the current value
		/// unchanged.
		/// </summary>
		private void getMaxIdOfAgentShopping()
		{
			MyHttpRequest myHttpRequest = new MyHttpRequest();
			myHttpRequest.Method = "GET";
			string htmlSource = myHttpRequest.HttpRequest(AppConfig.AgentShoppingId, null);
			if (!string.IsNullOrEmpty(htmlSource))
			{
				Match match = Regex.Match(htmlSource, "(?isx)maxId【返单】(\\d+)", RegexOptions.IgnoreCase);
				if (match.Success)
				{
					try
					{
						MaxIdOfAgentShopping = Convert.ToUInt64(match.Groups[1].Value);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Downloads an image into the "qq图片" folder under the startup path and returns the file
		/// name it was written as. It returns string.Empty when the download yields no bytes. The
		/// name is the path's last segment, with a new GUID in front for paths containing "uin=".
		/// </summary>
		public static string GetQQImage(string Path)
		{
			var empty = Path.Substring(Path.LastIndexOf("/") + 1);
			if (Path.Contains("uin="))
			{
				empty = Guid.NewGuid().ToString("N") + empty;
			}
			var imgData = new MyHttpRequest().HttpFileRequest(Path, null);
			if (imgData != null && imgData.Length > 0)
			{
				File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + "\\qq图片\\" + empty, imgData);
				return empty;
			}
			return string.Empty;
		}

		/// <summary>
		/// Downloads an image and decodes it into an Image, or returns null when no bytes come
		/// back. The image's stream stays open, as GDI+ reads from it for the image's lifetime.
		/// </summary>
		public static Image GetQQImage2(string Path)
		{
			Image result = null;
			byte[] imgData = new MyHttpRequest().HttpFileRequest(Path, null);
			if (imgData != null && imgData.Length > 0)
			{
				MemoryStream mStream = new MemoryStream(imgData);
				result = Image.FromStream(mStream);
				return result;
			}
			return null;
		}

		/// <summary>
		/// Counts the grid rows whose sixth cell is checked. Every row's cell must hold a bool for
		/// the cast to succeed.
		/// </summary>
		private int getQQPlusExistsGroupCount()
		{
			int num = 0;
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if ((bool)row.Cells[5].Value)
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Gives the receive-group names typed into textBox4, one per line. Blank or
		/// whitespace-only lines are dropped, and the other lines are kept untrimmed.
		/// </summary>
		private List<string> GetReciveGroupFormList__()
		{
			List<string> list = new List<string>();
			list.AddRange(textBox4.Lines);
			list.RemoveAll((string s) => s.Trim() == string.Empty);
			return list;
		}
	}
}
