// 此代码由工具生成。
//     运行时版本:4.0.30319.42000
//
//     对此文件的更改可能会导致不正确的行为，并且如果
//     重新生成代码，这些更改将会丢失。
// </auto-generated>

namespace EVTARIX.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(BaseNameKey(), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap a1 {
            get {
                object obj = ResourceManager.GetObject(A1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap a2 {
            get {
                object obj = ResourceManager.GetObject(A2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aio_quickbar_face {
            get {
                object obj = ResourceManager.GetObject(AioQuickbarFaceKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bq1 {
            get {
                object obj = ResourceManager.GetObject(Bq1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bq2 {
            get {
                object obj = ResourceManager.GetObject(Bq2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap click {
            get {
                object obj = ResourceManager.GetObject(ClickKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject(CloseKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close1 {
            get {
                object obj = ResourceManager.GetObject(Close1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap downTriangle {
            get {
                object obj = ResourceManager.GetObject(DownTriangleKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dropout_ok {
            get {
                object obj = ResourceManager.GetObject(DropoutOkKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dropout_okps {
            get {
                object obj = ResourceManager.GetObject(DropoutOkpsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dropout_reminder {
            get {
                object obj = ResourceManager.GetObject(DropoutReminderKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] Gdu_WinFormUI {
            get {
                object obj = ResourceManager.GetObject(GduWinFormUIKey(), resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap line {
            get {
                object obj = ResourceManager.GetObject(LineKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject(LoadingKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap login_close {
            get {
                object obj = ResourceManager.GetObject(LoginCloseKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Icon 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon logo {
            get {
                object obj = ResourceManager.GetObject(LogoKey(), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo1 {
            get {
                object obj = ResourceManager.GetObject(Logo1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap minimize {
            get {
                object obj = ResourceManager.GetObject(MinimizeKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap qq_ofline {
            get {
                object obj = ResourceManager.GetObject(QqOflineKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap qq_online {
            get {
                object obj = ResourceManager.GetObject(QqOnlineKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap set_save {
            get {
                object obj = ResourceManager.GetObject(SetSaveKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap set_saveps {
            get {
                object obj = ResourceManager.GetObject(SetSavepsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap shrink {
            get {
                object obj = ResourceManager.GetObject(ShrinkKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap timing_plan {
            get {
                object obj = ResourceManager.GetObject(TimingPlanKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap timing_planps {
            get {
                object obj = ResourceManager.GetObject(TimingPlanpsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap title_close {
            get {
                object obj = ResourceManager.GetObject(TitleCloseKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap title_shrink {
            get {
                object obj = ResourceManager.GetObject(TitleShrinkKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ts {
            get {
                object obj = ResourceManager.GetObject(TsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap uodate_start {
            get {
                object obj = ResourceManager.GetObject(UodateStartKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap uodate_startps {
            get {
                object obj = ResourceManager.GetObject(UodateStartpsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user {
            get {
                object obj = ResourceManager.GetObject(UserKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_chat1 {
            get {
                object obj = ResourceManager.GetObject(WechatChat1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_chat2 {
            get {
                object obj = ResourceManager.GetObject(WechatChat2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_compile {
            get {
                object obj = ResourceManager.GetObject(WechatCompileKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_compileps {
            get {
                object obj = ResourceManager.GetObject(WechatCompilepsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_delete {
            get {
                object obj = ResourceManager.GetObject(WechatDeleteKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_deleteps {
            get {
                object obj = ResourceManager.GetObject(WechatDeletepsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_enter {
            get {
                object obj = ResourceManager.GetObject(WechatEnterKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_enterps {
            get {
                object obj = ResourceManager.GetObject(WechatEnterpsKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_integral1 {
            get {
                object obj = ResourceManager.GetObject(WechatIntegral1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_integral2 {
            get {
                object obj = ResourceManager.GetObject(WechatIntegral2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_logo {
            get {
                object obj = ResourceManager.GetObject(WechatLogoKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_set1 {
            get {
                object obj = ResourceManager.GetObject(WechatSet1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_set2 {
            get {
                object obj = ResourceManager.GetObject(WechatSet2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_shop1 {
            get {
                object obj = ResourceManager.GetObject(WechatShop1Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wechat_shop2 {
            get {
                object obj = ResourceManager.GetObject(WechatShop2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zhiwen {
            get {
                object obj = ResourceManager.GetObject(ZhiwenKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zone {
            get {
                object obj = ResourceManager.GetObject(ZoneKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存修改 {
            get {
                object obj = ResourceManager.GetObject(保存修改Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存修改经过 {
            get {
                object obj = ResourceManager.GetObject(保存修改经过Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导购位_确定 {
            get {
                object obj = ResourceManager.GetObject(导购位_确定Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导购位_确定_禁止 {
            get {
                object obj = ResourceManager.GetObject(导购位_确定_禁止Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 导购位_确定ps {
            get {
                object obj = ResourceManager.GetObject(导购位_确定psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单 {
            get {
                object obj = ResourceManager.GetObject(定时发单Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_保存修改 {
            get {
                object obj = ResourceManager.GetObject(定时发单_保存修改Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_保存修改ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_保存修改psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_插入图片 {
            get {
                object obj = ResourceManager.GetObject(定时发单_插入图片Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_插入图片ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_插入图片psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_加 {
            get {
                object obj = ResourceManager.GetObject(定时发单_加Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_加ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_加psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_检测超时 {
            get {
                object obj = ResourceManager.GetObject(定时发单_检测超时Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_检测超时ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_检测超时psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_清空 {
            get {
                object obj = ResourceManager.GetObject(定时发单_清空Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_清空ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_清空psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_全选 {
            get {
                object obj = ResourceManager.GetObject(定时发单_全选Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_全选ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_全选psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_完成编辑 {
            get {
                object obj = ResourceManager.GetObject(定时发单_完成编辑Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_完成编辑ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_完成编辑psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_一键拖出群 {
            get {
                object obj = ResourceManager.GetObject(定时发单_一键拖出群Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_一键拖出群_禁止 {
            get {
                object obj = ResourceManager.GetObject(定时发单_一键拖出群_禁止Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单_一键拖出群ps {
            get {
                object obj = ResourceManager.GetObject(定时发单_一键拖出群psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 定时发单ps {
            get {
                object obj = ResourceManager.GetObject(定时发单psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 加 {
            get {
                object obj = ResourceManager.GetObject(加Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 加经过 {
            get {
                object obj = ResourceManager.GetObject(加经过Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 检测超时 {
            get {
                object obj = ResourceManager.GetObject(检测超时Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 检测超时经过 {
            get {
                object obj = ResourceManager.GetObject(检测超时经过Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 清空 {
            get {
                object obj = ResourceManager.GetObject(清空Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 清空经过 {
            get {
                object obj = ResourceManager.GetObject(清空经过Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置 {
            get {
                object obj = ResourceManager.GetObject(设置Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_创建导购位 {
            get {
                object obj = ResourceManager.GetObject(设置_创建导购位Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_创建导购位_2 {
            get {
                object obj = ResourceManager.GetObject(设置_创建导购位_2Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_创建导购位_2ps {
            get {
                object obj = ResourceManager.GetObject(设置_创建导购位_2psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_创建导购位ps {
            get {
                object obj = ResourceManager.GetObject(设置_创建导购位psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_登录 {
            get {
                object obj = ResourceManager.GetObject(设置_登录Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_登录_禁止 {
            get {
                object obj = ResourceManager.GetObject(设置_登录_禁止Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_登录ps {
            get {
                object obj = ResourceManager.GetObject(设置_登录psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_未选中 {
            get {
                object obj = ResourceManager.GetObject(设置_未选中Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置_选中 {
            get {
                object obj = ResourceManager.GetObject(设置_选中Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置ps {
            get {
                object obj = ResourceManager.GetObject(设置psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 收入统计 {
            get {
                object obj = ResourceManager.GetObject(收入统计Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 收入统计ps {
            get {
                object obj = ResourceManager.GetObject(收入统计psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 退出_确定 {
            get {
                object obj = ResourceManager.GetObject(退出_确定Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 退出_确定ps {
            get {
                object obj = ResourceManager.GetObject(退出_确定psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 完成编辑 {
            get {
                object obj = ResourceManager.GetObject(完成编辑Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 完成编辑经过 {
            get {
                object obj = ResourceManager.GetObject(完成编辑经过Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 一键拖出群 {
            get {
                object obj = ResourceManager.GetObject(一键拖出群Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 一键拖出群经过 {
            get {
                object obj = ResourceManager.GetObject(一键拖出群经过Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 右 {
            get {
                object obj = ResourceManager.GetObject(右Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单 {
            get {
                object obj = ResourceManager.GetObject(自动发单Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_保存 {
            get {
                object obj = ResourceManager.GetObject(自动发单_保存Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_保存_禁止 {
            get {
                object obj = ResourceManager.GetObject(自动发单_保存_禁止Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_保存ps {
            get {
                object obj = ResourceManager.GetObject(自动发单_保存psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_同步发送 {
            get {
                object obj = ResourceManager.GetObject(自动发单_同步发送Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_同步发送ps {
            get {
                object obj = ResourceManager.GetObject(自动发单_同步发送psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_一键拖出群 {
            get {
                object obj = ResourceManager.GetObject(自动发单_一键拖出群Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_一键拖出群_禁止 {
            get {
                object obj = ResourceManager.GetObject(自动发单_一键拖出群_禁止Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单_一键拖出群ps {
            get {
                object obj = ResourceManager.GetObject(自动发单_一键拖出群psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自动发单ps {
            get {
                object obj = ResourceManager.GetObject(自动发单psKey(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左 {
            get {
                object obj = ResourceManager.GetObject(左Key(), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string A1Key() => Qimen.Api.QimenResponse.StringDecrypter("YTE=");

        internal static string A2Key() => Qimen.Api.QimenResponse.StringDecrypter("YTI=");

        internal static string AioQuickbarFaceKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string Bq1Key() => Qimen.Api.QimenResponse.StringDecrypter("YnEx");

        internal static string Bq2Key() => Qimen.Api.QimenResponse.StringDecrypter("YnEy");

        internal static string ClickKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string CloseKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string Close1Key() => Qimen.Api.QimenResponse.StringDecrypter("Y2xvc2Ux");

        internal static string DownTriangleKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string DropoutOkKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string DropoutOkpsKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string DropoutReminderKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string GduWinFormUIKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string LineKey() => Qimen.Api.QimenResponse.StringDecrypter("bGluZQ==");

        internal static string LoadingKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string LoginCloseKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string LogoKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string Logo1Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string MinimizeKey() => Qimen.Api.QimenResponse.StringDecrypter("bWluaW1pemU=");

        internal static string QqOflineKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string QqOnlineKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string BaseNameKey() => Qimen.Api.QimenResponse.StringDecrypter("a1Jsc1hGUjFjbTVsY2xOMFlXTm9MbEJzWVhScGJ3PT0=");

        internal static string SetSaveKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string SetSavepsKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string ShrinkKey() => Qimen.Api.QimenResponse.StringDecrypter("c2hyaW5r");

        internal static string TimingPlanKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string TimingPlanpsKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string TitleCloseKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string TitleShrinkKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string TsKey() => Qimen.Api.QimenResponse.StringDecrypter("dHM=");

        internal static string UodateStartKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string UodateStartpsKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string UserKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatChat1Key() => Qimen.Api.QimenResponse.StringDecrypter("d2VjaGF0X2NoYXQx");

        internal static string WechatChat2Key() => Qimen.Api.QimenResponse.StringDecrypter("d2VjaGF0X2NoYXQy");

        internal static string WechatCompileKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatCompilepsKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatDeleteKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatDeletepsKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatEnterKey() => Qimen.Api.QimenResponse.StringDecrypter("d2VjaGF0X2VudGVy");

        internal static string WechatEnterpsKey() => Qimen.Api.QimenResponse.StringDecrypter("d2VjaGF0X2VudGVycHM=");

        internal static string WechatIntegral1Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatIntegral2Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatLogoKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatSet1Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatSet2Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatShop1Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string WechatShop2Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string ZhiwenKey() => Qimen.Api.QimenResponse.StringDecrypter("emhpd2Vu");

        internal static string ZoneKey() => Qimen.Api.QimenResponse.StringDecrypter("em9uZQ==");

        internal static string 保存修改Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 保存修改经过Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 导购位_确定Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 导购位_确定_禁止Key() => Qimen.Api.QimenResponse.StringDecrypter("5a+86LSt5L2NX+ehruWuml/npoHmraI=");

        internal static string 导购位_确定psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_保存修改Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_保存修改psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_插入图片Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_插入图片psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_加Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_加psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_检测超时Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_检测超时psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_清空Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_清空psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_全选Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_全选psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_完成编辑Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_完成编辑psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_一键拖出群Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单_一键拖出群_禁止Key() => Qimen.Api.QimenResponse.StringDecrypter("5a6a5pe25Y+R5Y2VX+S4gOmUruaLluWHuue+pF/npoHmraI=");

        internal static string 定时发单_一键拖出群psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 定时发单psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 加Key() => Qimen.Api.QimenResponse.StringDecrypter("5Yqg");

        internal static string 加经过Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 检测超时Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 检测超时经过Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 清空Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 清空经过Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_创建导购位Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_创建导购位_2Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_创建导购位_2psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_创建导购位psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_登录Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_登录_禁止Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_登录psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_未选中Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置_选中Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 设置psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 收入统计Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 收入统计psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 退出_确定Key() => Qimen.Api.QimenResponse.StringDecrypter("6YCA5Ye6X+ehruWumg==");

        internal static string 退出_确定psKey() => Qimen.Api.QimenResponse.StringDecrypter("6YCA5Ye6X+ehruWumnBz");

        internal static string 完成编辑Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 完成编辑经过Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 一键拖出群Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 一键拖出群经过Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 右Key() => Qimen.Api.QimenResponse.StringDecrypter("5Y+z");

        internal static string 自动发单Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 自动发单_保存Key() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 自动发单_保存_禁止Key() => Qimen.Api.QimenResponse.StringDecrypter("6Ieq5Yqo5Y+R5Y2VX+S/neWtmF/npoHmraI=");

        internal static string 自动发单_保存psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 自动发单_同步发送Key() => Qimen.Api.QimenResponse.StringDecrypter("6Ieq5Yqo5Y+R5Y2VX+WQjOatpeWPkemAgQ==");

        internal static string 自动发单_同步发送psKey() => Qimen.Api.QimenResponse.StringDecrypter("6Ieq5Yqo5Y+R5Y2VX+WQjOatpeWPkemAgXBz");

        internal static string 自动发单_一键拖出群Key() => Qimen.Api.QimenResponse.StringDecrypter("6Ieq5Yqo5Y+R5Y2VX+S4gOmUruaLluWHuue+pA==");

        internal static string 自动发单_一键拖出群_禁止Key() => Qimen.Api.QimenResponse.StringDecrypter("6Ieq5Yqo5Y+R5Y2VX+S4gOmUruaLluWHuue+pF/npoHmraI=");

        internal static string 自动发单_一键拖出群psKey() => Qimen.Api.QimenResponse.StringDecrypter("6Ieq5Yqo5Y+R5Y2VX+S4gOmUruaLluWHuue+pHBz");

        internal static string 自动发单psKey() => Qimen.Api.QimenResponse.StringDecrypter("");

        internal static string 左Key() => Qimen.Api.QimenResponse.StringDecrypter("5bem");
    }
}
