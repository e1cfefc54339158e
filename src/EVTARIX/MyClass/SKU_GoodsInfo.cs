/*
 * Maps a marketplace item-detail JSON reply onto a tree of plain classes that Newtonsoft.Json
 * fills in. The root holds the api name, the ret strings, the v string and a DataInfo. DataInfo
 * branches out to item info with picture paths, description links, SKU properties with their
 * values, seller and rating data, layout ids, tracking values and weapp entries. Each class is a
 * set of private fields behind get/set properties, and each property's JsonProperty attribute
 * gives the exact JSON key. No class has logic or validation, so callers must null-check every
 * level before walking down the tree.
 */
using System;
using Newtonsoft.Json;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// Root type for deserialization: the top-level keys api, data, ret and v fill the four
    /// properties below. The other classes are nested inside it, so outside code names them as
    /// SKU_GoodsInfo.DataInfo, SKU_GoodsInfo.Seller and so on.
    /// </summary>
    public class SKU_GoodsInfo
    {
        private string _api;
        private DataInfo _data;
        /// <summary>
        /// Kept as the raw string array from the reply and never read or checked here; any test of
        /// whether the reply succeeded has to be done by the caller.
        /// </summary>
        private string[] _ret;
        private string _v;

        /// <summary>
        /// The attribute string, not the C# property name, decides which JSON key is read.
        /// Newtonsoft falls back to a case-insensitive match, but the spelling must agree, or the
        /// property is silently left null.
        /// </summary>
        [JsonProperty("api")]
        public string Api { get => _api; set => _api = value; }
        [JsonProperty("data")]
        public DataInfo Data { get => _data; set => _data = value; }
        [JsonProperty("ret")]
        public string[] Ret { get => _ret; set => _ret = value; }
        [JsonProperty("v")]
        public string V { get => _v; set => _v = value; }

        /// <summary>
        /// One entry of Seller.ActionUnits; all four values stay as text, and a missing key leaves
        /// that property null.
        /// </summary>
        public class ActionUnit
        {
            private string _name;
            private string _track;
            private string _url;
            private string _value;

            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("track")]
            public string Track { get => _track; set => _track = value; }
            [JsonProperty("url")]
            public string Url { get => _url; set => _url = value; }
            [JsonProperty("value")]
            public string Value { get => _value; set => _value = value; }
        }

        /// <summary>
        /// A name/value pair from DataInfo.ApiStack. Value is a string, so if the reply puts a JSON
        /// object or array under "value", deserialization throws instead of storing it.
        /// </summary>
        public class ApiStack
        {
            private string _name;
            private string _value;

            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("value")]
            public string Value { get => _value; set => _value = value; }
        }

        /// <summary>
        /// Same name/value shape as H5Url; reached through ComboInfo.AsynUrl.
        /// </summary>
        public class AsynUrl
        {
            private string _name;
            private string _value;

            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("value")]
            public string Value { get => _value; set => _value = value; }
        }

        /// <summary>
        /// Holds two link-like pairs; either property is null when its key is absent from the
        /// reply.
        /// </summary>
        public class ComboInfo
        {
            private AsynUrl _asynUrl;
            private H5Url _h5Url;

            [JsonProperty("asynUrl")]
            public AsynUrl AsynUrl { get => _asynUrl; set => _asynUrl = value; }
            [JsonProperty("h5Url")]
            public H5Url H5Url { get => _h5Url; set => _h5Url = value; }
        }

        /// <summary>
        /// The hub under "data" that every other section hangs from; each property here can be null
        /// on its own, so check each one before use.
        /// </summary>
        public class DataInfo
        {
            private ApiStack[] _apiStack;
            private ComboInfo _comboInfo;
            private DescInfo _descInfo;
            private Extras _extras;
            private ItemInfoModel _itemInfoModel;
            private LayoutData _layoutData;
            private Prop[] _props;
            private RateInfo _rateInfo;
            private Seller _seller;
            private SkuModel _skuModel;
            private TrackParams _trackParams;
            /// <summary>
            /// Array-typed members stay null when their key is missing and become empty arrays when
            /// the reply sends [], so code must handle both before indexing.
            /// </summary>
            private WeappList[] _weappList;

            [JsonProperty("apiStack")]
            public ApiStack[] ApiStack { get => _apiStack; set => _apiStack = value; }
            [JsonProperty("comboInfo")]
            public ComboInfo ComboInfo { get => _comboInfo; set => _comboInfo = value; }
            [JsonProperty("descInfo")]
            public DescInfo DescInfo { get => _descInfo; set => _descInfo = value; }
            [JsonProperty("extras")]
            public Extras Extras { get => _extras; set => _extras = value; }
            [JsonProperty("itemInfoModel")]
            public ItemInfoModel ItemInfoModel { get => _itemInfoModel; set => _itemInfoModel = value; }
            [JsonProperty("layoutData")]
            public LayoutData LayoutData { get => _layoutData; set => _layoutData = value; }
            /// <summary>
            /// Flat name/value list of item attributes in reply order; duplicate names are kept as
            /// separate entries, not merged.
            /// </summary>
            [JsonProperty("props")]
            public Prop[] Props { get => _props; set => _props = value; }
            [JsonProperty("rateInfo")]
            public RateInfo RateInfo { get => _rateInfo; set => _rateInfo = value; }
            [JsonProperty("seller")]
            public Seller Seller { get => _seller; set => _seller = value; }
            [JsonProperty("skuModel")]
            public SkuModel SkuModel { get => _skuModel; set => _skuModel = value; }
            [JsonProperty("trackParams")]
            public TrackParams TrackParams { get => _trackParams; set => _trackParams = value; }
            [JsonProperty("weappList")]
            public WeappList[] WeappList { get => _weappList; set => _weappList = value; }
        }

        /// <summary>
        /// Every description link is stored as plain text; nothing here checks that a URL is
        /// present or well formed.
        /// </summary>
        public class DescInfo
        {
            private string _briefDescUrl;
            private string _fullDescUrl;
            private string _h5DescUrl;
            private string _h5DescUrl2;
            private string _moduleDescUrl2;
            private string _pcDescUrl;
            private string _showFullDetailDesc;

            [JsonProperty("briefDescUrl")]
            public string BriefDescUrl { get => _briefDescUrl; set => _briefDescUrl = value; }
            [JsonProperty("fullDescUrl")]
            public string FullDescUrl { get => _fullDescUrl; set => _fullDescUrl = value; }
            [JsonProperty("h5DescUrl")]
            public string H5DescUrl { get => _h5DescUrl; set => _h5DescUrl = value; }
            [JsonProperty("h5DescUrl2")]
            public string H5DescUrl2 { get => _h5DescUrl2; set => _h5DescUrl2 = value; }
            [JsonProperty("moduleDescUrl2")]
            public string ModuleDescUrl2 { get => _moduleDescUrl2; set => _moduleDescUrl2 = value; }
            [JsonProperty("pcDescUrl")]
            public string PcDescUrl { get => _pcDescUrl; set => _pcDescUrl = value; }
            /// <summary>
            /// Kept as a string rather than a bool, so callers compare its text instead of testing
            /// true or false.
            /// </summary>
            [JsonProperty("showFullDetailDesc")]
            public string ShowFullDetailDesc { get => _showFullDetailDesc; set => _showFullDetailDesc = value; }
        }

        /// <summary>
        /// One rating row from Seller.EvaluateInfo; Score and HighGap arrive as text and have to be
        /// parsed before any arithmetic.
        /// </summary>
        public class EvaluateInfo
        {
            private string _highGap;
            private string _name;
            private string _score;
            private string _title;

            [JsonProperty("highGap")]
            public string HighGap { get => _highGap; set => _highGap = value; }
            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("score")]
            public string Score { get => _score; set => _score = value; }
            [JsonProperty("title")]
            public string Title { get => _title; set => _title = value; }
        }

        /// <summary>
        /// Wraps a single string value under "extras"; nothing here reads or parses it further.
        /// </summary>
        public class Extras
        {
            private string _defDyn;

            [JsonProperty("defDyn")]
            public string DefDyn { get => _defDyn; set => _defDyn = value; }
        }

        /// <summary>
        /// Same name/value shape as AsynUrl, reached through ComboInfo.H5Url; the two types are
        /// distinct, so one cannot be assigned to the other.
        /// </summary>
        public class H5Url
        {
            private string _name;
            private string _value;

            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("value")]
            public string Value { get => _value; set => _value = value; }
        }

        /// <summary>
        /// Core item facts. Ids and counts are strings, so a numeric id such as 123 must still be
        /// parsed by the caller.
        /// </summary>
        public class ItemInfoModel
        {
            private string _categoryId;
            private string _favcount;
            /// <summary>
            /// IsMakeup and Sku are plain bools: a missing key and false look the same, and a JSON
            /// null under either key makes deserialization throw.
            /// </summary>
            private bool _isMakeup;
            private string _itemIcon;
            private string _itemId;
            private string _itemTypeLogo;
            private string _itemTypeName;
            private string _itemUrl;
            private string _location;
            /// <summary>
            /// Picture paths in reply order; null when absent. Callers taking the first picture
            /// must check for both null and an empty array.
            /// </summary>
            private string[] _picsPath;
            private string _saleLine;
            private bool _sku;
            private string _stuffStatus;
            private string _title;

            [JsonProperty("categoryId")]
            public string CategoryId { get => _categoryId; set => _categoryId = value; }
            [JsonProperty("favcount")]
            public string Favcount { get => _favcount; set => _favcount = value; }
            [JsonProperty("isMakeup")]
            public bool IsMakeup { get => _isMakeup; set => _isMakeup = value; }
            [JsonProperty("itemIcon")]
            public string ItemIcon { get => _itemIcon; set => _itemIcon = value; }
            [JsonProperty("itemId")]
            public string ItemId { get => _itemId; set => _itemId = value; }
            [JsonProperty("itemTypeLogo")]
            public string ItemTypeLogo { get => _itemTypeLogo; set => _itemTypeLogo = value; }
            [JsonProperty("itemTypeName")]
            public string ItemTypeName { get => _itemTypeName; set => _itemTypeName = value; }
            [JsonProperty("itemUrl")]
            public string ItemUrl { get => _itemUrl; set => _itemUrl = value; }
            [JsonProperty("location")]
            public string Location { get => _location; set => _location = value; }
            [JsonProperty("picsPath")]
            public string[] PicsPath { get => _picsPath; set => _picsPath = value; }
            [JsonProperty("saleLine")]
            public string SaleLine { get => _saleLine; set => _saleLine = value; }
            /// <summary>
            /// Bound to the "sku" key only; it is not derived from SkuModel, so the two can
            /// disagree.
            /// </summary>
            [JsonProperty("sku")]
            public bool Sku { get => _sku; set => _sku = value; }
            [JsonProperty("stuffStatus")]
            public string StuffStatus { get => _stuffStatus; set => _stuffStatus = value; }
            [JsonProperty("title")]
            public string Title { get => _title; set => _title = value; }
        }

        /// <summary>
        /// Only wrapper for ReplaceDataMap; null LayoutData means the ids below are unavailable.
        /// </summary>
        public class LayoutData
        {
            private ReplaceDataMap _replaceDataMap;

            [JsonProperty("replaceDataMap")]
            public ReplaceDataMap ReplaceDataMap { get => _replaceDataMap; set => _replaceDataMap = value; }
        }

        /// <summary>
        /// Two keys are upper case on the wire (API_NAME, VERSION); the C# names drop the
        /// underscore, and the attributes keep the mapping.
        /// </summary>
        public class MtopModel
        {
            private string _aPINAME;
            private bool _needEcode;
            private bool _needLogin;
            private Params _params;
            private string _vERSION;

            [JsonProperty("API_NAME")]
            public string APINAME { get => _aPINAME; set => _aPINAME = value; }
            [JsonProperty("needEcode")]
            public bool NeedEcode { get => _needEcode; set => _needEcode = value; }
            [JsonProperty("needLogin")]
            public bool NeedLogin { get => _needLogin; set => _needLogin = value; }
            /// <summary>
            /// Params is the nested class below, not a C# keyword; a missing "params" key leaves it
            /// null.
            /// </summary>
            [JsonProperty("params")]
            public Params Params { get => _params; set => _params = value; }
            [JsonProperty("VERSION")]
            public string VERSION { get => _vERSION; set => _vERSION = value; }
        }

        /// <summary>
        /// Three ids inside an MtopModel, all kept as text exactly as sent.
        /// </summary>
        public class Params
        {
            private string _itemId;
            private string _jumpUrl;
            private string _sellerId;

            [JsonProperty("itemId")]
            public string ItemId { get => _itemId; set => _itemId = value; }
            [JsonProperty("jumpUrl")]
            public string JumpUrl { get => _jumpUrl; set => _jumpUrl = value; }
            [JsonProperty("sellerId")]
            public string SellerId { get => _sellerId; set => _sellerId = value; }
        }

        /// <summary>
        /// One name/value pair of DataInfo.Props; both sides are strings.
        /// </summary>
        public class Prop
        {
            private string _name;
            private string _value;

            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("value")]
            public string Value { get => _value; set => _value = value; }
        }

        /// <summary>
        /// A single buyer rating despite the plural name; RateInfo.RateDetailList holds an array of
        /// these.
        /// </summary>
        public class RateDetailList
        {
            private string _feedback;
            private string _headPic;
            private string _nick;
            /// <summary>
            /// Picture links attached to this rating; null when the reply has none under this key.
            /// </summary>
            private string[] _ratePicList;
            private string _star;
            private string _subInfo;

            [JsonProperty("feedback")]
            public string Feedback { get => _feedback; set => _feedback = value; }
            [JsonProperty("headPic")]
            public string HeadPic { get => _headPic; set => _headPic = value; }
            [JsonProperty("nick")]
            public string Nick { get => _nick; set => _nick = value; }
            [JsonProperty("ratePicList")]
            public string[] RatePicList { get => _ratePicList; set => _ratePicList = value; }
            [JsonProperty("star")]
            public string Star { get => _star; set => _star = value; }
            [JsonProperty("subInfo")]
            public string SubInfo { get => _subInfo; set => _subInfo = value; }
        }

        /// <summary>
        /// RateCounts is text, so totals must be parsed; the detail array can be shorter than the
        /// count and is not checked against it.
        /// </summary>
        public class RateInfo
        {
            private string _rateCounts;
            private RateDetailList[] _rateDetailList;

            [JsonProperty("rateCounts")]
            public string RateCounts { get => _rateCounts; set => _rateCounts = value; }
            [JsonProperty("rateDetailList")]
            public RateDetailList[] RateDetailList { get => _rateDetailList; set => _rateDetailList = value; }
        }

        /// <summary>
        /// Upper-case keys with underscores (ITEM_ID, SELLER_ID, SHOP_ID) map to the C# names
        /// without underscores through the attributes; renaming the properties is safe only while
        /// the attribute strings stay the same.
        /// </summary>
        public class ReplaceDataMap
        {
            private string _iTEMID;
            private string _sELLERID;
            private string _sHOPID;

            [JsonProperty("ITEM_ID")]
            public string ITEMID { get => _iTEMID; set => _iTEMID = value; }
            [JsonProperty("SELLER_ID")]
            public string SELLERID { get => _sELLERID; set => _sELLERID = value; }
            [JsonProperty("SHOP_ID")]
            public string SHOPID { get => _sHOPID; set => _sHOPID = value; }
        }

        /// <summary>
        /// Seller and shop section; every numeric-looking value, such as fan count or good-rate
        /// percentage, is kept as text in whatever format the reply uses.
        /// </summary>
        public class Seller
        {
            private ActionUnit[] _actionUnits;
            private string _creditLevel;
            private EvaluateInfo[] _evaluateInfo;
            private string _fansCount;
            private string _fansCountText;
            private string _goodRatePercentage;
            private string _nick;
            private string _picUrl;
            private string _shopId;
            private string _shopPromtionType;
            private string _shopTitle;
            private string _starts;
            private string _type;
            private string _userNumId;
            private string _weitaoId;

            [JsonProperty("actionUnits")]
            public ActionUnit[] ActionUnits { get => _actionUnits; set => _actionUnits = value; }
            [JsonProperty("creditLevel")]
            public string CreditLevel { get => _creditLevel; set => _creditLevel = value; }
            [JsonProperty("evaluateInfo")]
            public EvaluateInfo[] EvaluateInfo { get => _evaluateInfo; set => _evaluateInfo = value; }
            [JsonProperty("fansCount")]
            public string FansCount { get => _fansCount; set => _fansCount = value; }
            [JsonProperty("fansCountText")]
            public string FansCountText { get => _fansCountText; set => _fansCountText = value; }
            [JsonProperty("goodRatePercentage")]
            public string GoodRatePercentage { get => _goodRatePercentage; set => _goodRatePercentage = value; }
            [JsonProperty("nick")]
            public string Nick { get => _nick; set => _nick = value; }
            [JsonProperty("picUrl")]
            public string PicUrl { get => _picUrl; set => _picUrl = value; }
            [JsonProperty("shopId")]
            public string ShopId { get => _shopId; set => _shopId = value; }
            /// <summary>
            /// Keep this key spelled exactly as written; it has to equal the key in the reply, or
            /// ShopPromtionType stays null.
            /// </summary>
            [JsonProperty("shopPromtionType")]
            public string ShopPromtionType { get => _shopPromtionType; set => _shopPromtionType = value; }
            [JsonProperty("shopTitle")]
            public string ShopTitle { get => _shopTitle; set => _shopTitle = value; }
            /// <summary>
            /// Bound to the key "starts"; stored as text like the other seller values.
            /// </summary>
            [JsonProperty("starts")]
            public string Starts { get => _starts; set => _starts = value; }
            [JsonProperty("type")]
            public string Type { get => _type; set => _type = value; }
            [JsonProperty("userNumId")]
            public string UserNumId { get => _userNumId; set => _userNumId = value; }
            [JsonProperty("weitaoId")]
            public string WeitaoId { get => _weitaoId; set => _weitaoId = value; }
        }

        /// <summary>
        /// Variant options for the item. InstallmentEnable is a plain bool, so a missing key reads
        /// as false.
        /// </summary>
        public class SkuModel
        {
            private bool _installmentEnable;
            private SkuProp[] _skuProps;

            [JsonProperty("installmentEnable")]
            public bool InstallmentEnable { get => _installmentEnable; set => _installmentEnable = value; }
            /// <summary>
            /// One SkuProp per option group, in reply order; null when the item sends no skuProps.
            /// </summary>
            [JsonProperty("skuProps")]
            public SkuProp[] SkuProps { get => _skuProps; set => _skuProps = value; }
        }

        /// <summary>
        /// One option group: PropId and PropName identify the group, and Values lists its choices
        /// in reply order.
        /// </summary>
        public class SkuProp
        {
            private string _propId;
            private string _propName;
            private Value[] _values;

            [JsonProperty("propId")]
            public string PropId { get => _propId; set => _propId = value; }
            [JsonProperty("propName")]
            public string PropName { get => _propName; set => _propName = value; }
            [JsonProperty("values")]
            public Value[] Values { get => _values; set => _values = value; }
        }

        /// <summary>
        /// Same JSON shape as SkuProp but typed with Value2 elements, so a SkuProp2 cannot be
        /// assigned where a SkuProp is expected, or the reverse.
        /// </summary>
        public class SkuProp2
        {
            private string _propId;
            private string _propName;
            private Value2[] _values;

            [JsonProperty("propId")]
            public string PropId { get => _propId; set => _propId = value; }
            [JsonProperty("propName")]
            public string PropName { get => _propName; set => _propName = value; }
            [JsonProperty("values")]
            public Value2[] Values { get => _values; set => _values = value; }
        }

        /// <summary>
        /// Tracking values; the "BC_type" key maps to BCType through the attribute, and CategoryId
        /// here is bound separately from ItemInfoModel.CategoryId.
        /// </summary>
        public class TrackParams
        {
            private string _bCType;
            private string _brandId;
            private string _categoryId;

            [JsonProperty("BC_type")]
            public string BCType { get => _bCType; set => _bCType = value; }
            [JsonProperty("brandId")]
            public string BrandId { get => _brandId; set => _brandId = value; }
            [JsonProperty("categoryId")]
            public string CategoryId { get => _categoryId; set => _categoryId = value; }
        }

        /// <summary>
        /// One choice inside a SkuProp. ImgUrl is null when the reply sends no picture for this
        /// choice, so UI code showing option pictures must allow for that.
        /// </summary>
        public class Value
        {
            private string _imgUrl;
            private string _name;
            private string _valueId;

            [JsonProperty("imgUrl")]
            public string ImgUrl { get => _imgUrl; set => _imgUrl = value; }
            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("valueId")]
            public string ValueId { get => _valueId; set => _valueId = value; }
        }

        /// <summary>
        /// Field-for-field copy of Value used by SkuProp2; a change to one type's keys does not
        /// carry over to the other.
        /// </summary>
        public class Value2
        {
            private string _imgUrl;
            private string _name;
            private string _valueId;

            [JsonProperty("imgUrl")]
            public string ImgUrl { get => _imgUrl; set => _imgUrl = value; }
            [JsonProperty("name")]
            public string Name { get => _name; set => _name = value; }
            [JsonProperty("valueId")]
            public string ValueId { get => _valueId; set => _valueId = value; }
        }

        /// <summary>
        /// One entry of DataInfo.WeappList despite the plural name; its MtopModel is null when the
        /// entry has no "mtopModel" key.
        /// </summary>
        public class WeappList
        {
            private string _identifier;
            private MtopModel _mtopModel;

            [JsonProperty("identifier")]
            public string Identifier { get => _identifier; set => _identifier = value; }
            [JsonProperty("mtopModel")]
            public MtopModel MtopModel { get => _mtopModel; set => _mtopModel = value; }
        }
    }
}
