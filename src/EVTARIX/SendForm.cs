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
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "TXGuiFoundation")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				// SendGroupNicName is shared with other threads. Holding the lock keeps the
				// membership test and the GroupFormList update together as one step.
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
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
			bool registered = false;
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "ChatWnd")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
                        // registered becomes true only when the window is already in GroupFormList,
                        // and that blocks a second GroupFormList_Add for the same title.
                        if (GroupFormList.FindIndex(( s) => s.WindowName == stringBuilder.ToString()) >= 0)
                        {
                            registered = true;
                        }
                        SetLog(stringBuilder.ToString());
                        if (!registered && !string.IsNullOrEmpty(stringBuilder.ToString()))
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
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "ImagePreviewWnd")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
                        if (GroupFormList.FindIndex((MyWeChatGroupFormInfo s) => s.WindowName == stringBuilder.ToString()) < 0 && !string.IsNullOrEmpty(stringBuilder.ToString()))
                        {
                            SetLog("添加自动收图片群：" + stringBuilder.ToString());
                            GroupFormList_Add(hWnd, stringBuilder.ToString());
                        }
                    }
                    else
                    {
                        SendGroupNicName.Add(stringBuilder.ToString());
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
			StringBuilder stringBuilder = new StringBuilder(500);
			SystemApi.GetClassName(hWnd, stringBuilder, stringBuilder.Capacity);
			if (stringBuilder != null && stringBuilder.ToString() == "_WwUrlPluginWnd")
			{
				SystemApi.GetWindowText(hWnd, stringBuilder, stringBuilder.Capacity);
				lock (SendGroupNicName) {
                    if (stringBuilder != null && SendGroupNicName.Contains(stringBuilder.ToString()))
                    {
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
			List<MyWeChatGroupFormInfo> openAdzoneGroups = groupAdzoneList.FindAll((MyWeChatGroupFormInfo s) => groupFormTempList.FindIndex((MyWeChatGroupFormInfo c) => c.WindowName == s.WindowName) >= 0);
			string appids = string.Empty;
			foreach (MyWeChatGroupFormInfo item in openAdzoneGroups)
			{
				// Joins the PIDs with commas. For example, PIDs "p1" and "p2" become "p1,p2"; with
				// no matching group the appids value is empty.
				appids = ((string.IsNullOrEmpty(appids) ? item.AdzonePid : (appids + "," + item.AdzonePid)));
			}
			MyHttpRequest myHttpRequest = new MyHttpRequest();
			myHttpRequest.Method = "POST";
			string url = AppConfig.UrlHead + "agentShopping";
			myHttpRequest.PostData = Encoding.UTF8.GetBytes("fieldid=" + maxId + "&appids=" + appids);
			string response = myHttpRequest.HttpRequest(url, null);
			bool success = false;
			json.AgentShoppingClass.Returngoods returngoods = JsonFormat.Str_To_Class<json.AgentShoppingClass.Returngoods>(response, out success);
			if (returngoods != null && returngoods.Code == 1002 && returngoods.Data != null && returngoods.Data.Length > 0)
			{
				json.AgentShoppingClass.DataInfo[] data = returngoods.Data;
				foreach (json.AgentShoppingClass.DataInfo it in data)
				{
					string dtkGoodsid = it.Dtkgoodsid;
					var taoGoodsid = it.Taogoodsid;
					var revGroupName = getRevGroupNameFromPid(it.Pid);
					if (string.IsNullOrEmpty(revGroupName))
					{
						continue;
					}
					// Items are keyed by Taogoodsid, because SlGoodsid is set to taoGoodsid below.
					int index = list.FindIndex(( s) => s.SlGoodsid == taoGoodsid);
					if (index < 0)
					{
						DataokeInfo.DocumentInfo goodsInfo = DataokeInfo.getGoodsInfo(dtkGoodsid, taoGoodsid);
						if (goodsInfo == null || goodsInfo.Status != 1)
						{
							continue;
						}
						var imageName = string.Empty;
						if (!string.IsNullOrEmpty(goodsInfo.GoodsImgUrl))
						{
							imageName = MyStaticClass.SubString_Last(goodsInfo.GoodsImgUrl, "/", string.Empty);
						}
						json.GroupGoodsClass.DataInfo goods = new json.GroupGoodsClass.DataInfo
						{
							SlGoodsid = taoGoodsid,
							SlGoodsurl = getExceptionData(goodsInfo.GoodsUrl),
							SlQuanurl = getExceptionData(goodsInfo.CouponLink),
							SlGroupId = string.Empty,
							SlGoodsShortTitle = getExceptionData(goodsInfo.GoodsTitle),
							SlGoodstitle = getExceptionData(goodsInfo.GoodsTitle),
							SlGoodsSellingpoint = getExceptionData(goodsInfo.Sellingpoint),
							SlGoodsImgUrl = getExceptionData(goodsInfo.GoodsImgUrl),
							SlGoodsimg = getExceptionData(imageName),
							SlGoodsImg = getExceptionData(imageName),
							SlContent = getExceptionData(goodsInfo.DocumentText),
							SlGoodsprice = getExceptionData(goodsInfo.GoodsPrice),
							SlQuanprice = getExceptionData(goodsInfo.CouponPrice),
							SlQuannum = getExceptionData(goodsInfo.CouponCount),
							SlQuantime = string.Empty,
							SlType = SlRobot.slTypeValue.product,
							IsAgentShopping = true,
							RevGroupList = new List<string> { revGroupName }
						};
						list.Add(goods);
					}
					else
					{
						if (list[index].RevGroupList.FindIndex((string s) => s == revGroupName) < 0)
						{
							list[index].RevGroupList.Add(revGroupName);
						}
					}
				}
				// The cursor moves forward only. A missing or unparsable Maxid, or one not above
				// maxId, leaves MaxIdOfAgentShopping unchanged, so the same range is asked for
				// again next time.
				ulong newMaxId = 0uL;
				try
				{
					newMaxId = Convert.ToUInt64(returngoods.Maxid);
				}
				catch
				{
				}
				if (newMaxId > maxId)
				{
					MaxIdOfAgentShopping = newMaxId;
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
				string response = string.Empty;
				var page = 1;
				const int pageSize = 200;
				AllBlackShopList.Clear();
				while (true)
				{
					string url = string.Format(AppConfig.UrlHead + "getApi?page={0}&num={1}", new object[]
					{
						page,
						pageSize
					});
					response = myHttpRequest.HttpRequest(url, null);
					bool success = false;
					var blackShopInfo = JsonFormat.Str_To_Class<BlackShopInfo>(response, out success);
					if (!success || blackShopInfo == null || blackShopInfo.List == null || blackShopInfo.List.Length < 1)
					{
						break;
					}
					AllBlackShopList.AddRange(blackShopInfo.List);
					page++;
				}
			}
		}

		/// <summary>
		/// Turns every non-empty message of every page into one goods item, parsed with that page's
		/// group uin. Pages with no uin or no data are skipped. The progress notice is logged once,
		/// before the first message parsed, and not at all when there is nothing to parse.
		/// </summary>
		private List<json.GroupGoodsClass.DataInfo> getAnalysisGoodsData(json.GroupGoodsClass.ServerGroupMsg groupMsgData)
		{
			var logged = false;
			List<json.GroupGoodsClass.DataInfo> list = new List<json.GroupGoodsClass.DataInfo>();
			json.GroupGoodsClass.ServerGroupMsg.PageInfolist[] pagelist = groupMsgData.Pagelist;
			foreach (json.GroupGoodsClass.ServerGroupMsg.PageInfolist pageInfolist in pagelist)
			{
				if (pageInfolist != null && pageInfolist.Data != null && !string.IsNullOrEmpty(pageInfolist.Groupuin) && pageInfolist.Data.Length > 0)
				{
					json.GroupGoodsClass.ServerGroupMsg.DataInfo[] data = pageInfolist.Data;
					foreach (json.GroupGoodsClass.ServerGroupMsg.DataInfo dataInfo in data)
					{
						if (dataInfo != null && !string.IsNullOrEmpty(dataInfo.Msg))
						{
							if (!logged)
							{
								logged = true;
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
			List<string> videoUins = new List<string>();
			foreach (GatherGroupClass groupCheck in groupCheckList)
			{
				if (groupCheck.IsVideo)
				{
					videoUins.Add(groupCheck.uin);
				}
			}
			List<json.VideoDataClass.DataInfo> videoDataList = new List<json.VideoDataClass.DataInfo>();
			if (videoUins.Count > 0)
			{
				videoDataList = getVideo(videoUins.ToArray());
			}
			string groupsJson = string.Empty;
			// Only groups that have a stored cursor are sent. A checked group missing from
			// requestGoodsParamsList gets no server messages.
			List<json.GroupListClass.MaxIdOfGroup> groupCursors = requestGoodsParamsList.FindAll((json.GroupListClass.MaxIdOfGroup s) => groupCheckList.FindIndex((GatherGroupClass c) => c.uin == s.GroupId) >= 0);
			if (groupCursors != null && groupCursors.Count > 0)
			{
				string items = string.Empty;
				string separator = string.Empty;
				foreach (json.GroupListClass.MaxIdOfGroup cursor in groupCursors)
				{
					if (cursor.MaxId == null)
					{
						cursor.MaxId = "0";
					}
					// Builds the JSON array by hand. For example, groups A (maxid 5) and B (maxid
					// null, set to "0") give
					// [{"groupuin":"A","maxid":"5"},{"groupuin":"B","maxid":"0"}].
					items = items + separator + string.Format("{{\"groupuin\":\"{0}\",\"maxid\":\"{1}\"}}", cursor.GroupId, cursor.MaxId);
					separator = ",";
				}
				groupsJson = string.Format("[{0}]", items);
			}
			List<json.GroupGoodsClass.DataInfo> goodsList = new List<json.GroupGoodsClass.DataInfo>();
            if (!string.IsNullOrEmpty(groupsJson))
            {
                MyHttpRequest myHttpRequest = new MyHttpRequest();
                myHttpRequest.Method = "POST";
                myHttpRequest.PostData = Encoding.UTF8.GetBytes("data=" + groupsJson);
                string response = myHttpRequest.HttpRequest(UrlClass.ReadGroupMsgUrl, null);
                var success = false;
                json.GroupGoodsClass.ServerGroupMsg groupMsg = JsonFormat.Str_To_Class<json.GroupGoodsClass.ServerGroupMsg>(response, out success);
                if (success && groupMsg != null && groupMsg.Pagelist != null && groupMsg.Pagelist.Length > 0)
                {
                    goodsList = getAnalysisGoodsData(groupMsg);
                    json.GroupGoodsClass.ServerGroupMsg.PageInfolist[] pagelist = groupMsg.Pagelist;
                    for (var j = 0; j < pagelist.Length; j++)
                    {
                        var page = pagelist[j];
                        // Saves each page's new Maxid so the next call asks only for newer
                        // messages. Pages with an empty Maxid keep the old cursor.
                        var index = requestGoodsParamsList.FindIndex(s => s.GroupId == page.Groupuin);
                        if (index >= 0 && !string.IsNullOrEmpty(page.Maxid))
                        {
                            requestGoodsParamsList[index].MaxId = page.Maxid;
                        }
                    }
                    if (CheckedPrivateGroupList != null && CheckedPrivateGroupList.Count > 0)
                    {
                        var sortedList = new List<json.GroupGoodsClass.DataInfo>();
                        var privateIndex = 0;
                        foreach (var goods_item in goodsList)
                        {
                            if (string.IsNullOrEmpty(CheckedPrivateGroupList.Find(s => s == goods_item.SlGroupId)))
                            {
                                sortedList.Add(goods_item);
                                continue;
                            }
                            // Private-group items are inserted at a rising index, so they move to
                            // the front and keep their relative order. For example, items [x, P1,
                            // y, P2], with P1 and P2 private, become [P1, P2, x, y].
                            sortedList.Insert(privateIndex++, goods_item);
                        }
                        goodsList = sortedList;
                    }
                }
            }
			if (videoDataList != null && videoDataList.Count > 0)
			{
				if (goodsList == null)
				{
					goodsList = new List<json.GroupGoodsClass.DataInfo>();
				}
				// videoIndex starts at -1, so each ++videoIndex insert puts the next video-derived
				// item right after the previous one, ahead of all server items.
				int videoIndex = -1;
				SetLog(videoDataList.Count + " " + EVTARIX.Language.strings.aimageData);
				foreach (json.VideoDataClass.DataInfo videoData in videoDataList)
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
							goodsList.Insert(++videoIndex, action);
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
								goodsList.Insert(++videoIndex, item);
							}
							if (!string.IsNullOrEmpty(videoData.text))
							{
								json.GroupGoodsClass.DataInfo item2 = new json.GroupGoodsClass.DataInfo
								{
									SlContent = videoData.text,
									SlType = SlRobot.slTypeValue.content,
									IsVideoGather = true,
									SlGroupId = videoData.gid
								};
								goodsList.Insert(++videoIndex, item2);
							}
						}
						else
						{
							goodsList.Insert(++videoIndex, goodsInfoFromDocument);
						}
					}
				}
			}
			return goodsList;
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
			string response = myHttpRequest.HttpRequest(url, null);
			var success = false;
			List<json.GroupListClass.GroupInfo> list = JsonFormat.Str_To_Class<List<json.GroupListClass.GroupInfo>>(response, out success);
			if (list != null && success != false && list.Count > 0)
			{
				List<json.GroupListClass.MaxIdOfGroup> maxIdList = new List<json.GroupListClass.MaxIdOfGroup>();
				foreach (json.GroupListClass.GroupInfo item in list)
				{
					json.GroupListClass.MaxIdOfGroup maxIdOfGroup = new json.GroupListClass.MaxIdOfGroup
					{
						GroupId = item.Uin,
						MaxId = item.Maxid
					};
					maxIdList.Add(maxIdOfGroup);
				}
				requestGoodsParamsList = maxIdList;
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
				char uinSeparator = Settings.Default.SendGroupID[0];
				char groupSeparator = Settings.Default.SendGroupID[1];
				var iniPath = System.Windows.Forms.Application.StartupPath + "\\开单模块\\" + qqNumber + ".ini";
				var defaultPath = System.Windows.Forms.Application.StartupPath + "\\设置\\DefaultUinList.txt";
				if (!File.Exists(iniPath) && File.Exists(defaultPath))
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
						File.Copy(defaultPath, iniPath);
					}
					catch
					{
					}
				}
				if (File.Exists(iniPath))
				{
					StreamReader streamReader = new StreamReader(iniPath);
					string line = string.Empty;
					while ((line = streamReader.ReadLine()) != null)
					{
						string[] parts = line.Split(new string[1]
						{
							uinSeparator.ToString()
						}, StringSplitOptions.RemoveEmptyEntries);
						// Lines without a value after the first separator are skipped. Empty
						// pieces are dropped, so doubled separators produce no blank group names.
						if (parts.Length > 1)
						{
							string uin = parts[0];
							string revGroupsText = parts[1];
							string[] revGroups = revGroupsText.Split(new string[1]
							{
								groupSeparator.ToString()
							}, StringSplitOptions.RemoveEmptyEntries);
							List<string> revGroupList = new List<string>();
							foreach (string item in revGroups)
							{
								revGroupList.Add(item);
							}
							GatherGroupFileClass fileGroup = new GatherGroupFileClass
							{
								uin = uin,
								RevGroupList = revGroupList
							};
							list.Add(fileGroup);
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
			var uinSeparator = Settings.Default.SendGroupID[0] + "";
			var groupSeparator = Settings.Default.SendGroupID[1] + "";
			if (File.Exists(path))
			{
				StreamReader streamReader = new StreamReader(path);
				string line = string.Empty;
				while ((line = streamReader.ReadLine()) != null)
				{
					string[] parts = line.Split(new string[1]
					{
						uinSeparator
					}, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length <= 1)
					{
						continue;
					}
					string sendGroupId = parts[0];
					string[] revGroups = parts[1].Split(new string[1]
					{
						groupSeparator
					}, StringSplitOptions.RemoveEmptyEntries);
					var index = MyGroupList.FindIndex((json.GroupListClass.GroupInfo s) => s.Uin == sendGroupId);
					if (index >= 0)
					{
						MyGroupList[index].RevGroupList.Clear();
						foreach (string item in revGroups)
						{
							MyGroupList[index].RevGroupList.Add(item);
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
			string response = myHttpRequest.HttpRequest(url, null);
			var success = false;
			json.GroupSendLastTime groupSendLastTime = JsonFormat.Str_To_Class<json.GroupSendLastTime>(response, out success);
			if (success && groupSendLastTime != null)
			{
				result = groupSendLastTime.Time.ToString();
			}
			return result;
		}

		/// <summary>
		/// Makes sure the cache folder exists and returns the full path of a fixed image file
		/// inside it, not the folder.
		/// </summary>
		private string getImageCachePath()
		{
			string dir = System.Windows.Forms.Application.StartupPath + "\\缓存数据";
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			return dir + "\\微分享图片.png";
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
		public static string GetQQImage(string url)
		{
			var fileName = url.Substring(url.LastIndexOf("/") + 1);
			if (url.Contains("uin="))
			{
				fileName = Guid.NewGuid().ToString("N") + fileName;
			}
			var imgData = new MyHttpRequest().HttpFileRequest(url, null);
			if (imgData != null && imgData.Length > 0)
			{
				File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + "\\qq图片\\" + fileName, imgData);
				return fileName;
			}
			return string.Empty;
		}

		/// <summary>
		/// Downloads an image and decodes it into an Image, or returns null when no bytes come
		/// back. The image's stream stays open, as GDI+ reads from it for the image's lifetime.
		/// </summary>
		public static Image GetQQImage2(string url)
		{
			byte[] imgData = new MyHttpRequest().HttpFileRequest(url, null);
			if (imgData != null && imgData.Length > 0)
			{
				MemoryStream mStream = new MemoryStream(imgData);
				return Image.FromStream(mStream);
			}
			return null;
		}

		/// <summary>
		/// Counts the grid rows whose sixth cell is checked. Every row's cell must hold a bool for
		/// the cast to succeed.
		/// </summary>
		private int getQQPlusExistsGroupCount()
		{
			int count = 0;
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if ((bool)row.Cells[5].Value)
				{
					count++;
				}
			}
			return count;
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
