using System.Xml.Serialization;


namespace Top.Api.Report
{
    /// TOP API: taobao.topsdk.feedback.upload response.
    public class TopSdkFeedbackUploadResponse : TopResponse
    {
        /// <summary>
        /// 接口调用时间间隔
        /// </summary>
        [XmlElement("upload_interval")]
        public int UploadInterval { get; set; }
    }
}
