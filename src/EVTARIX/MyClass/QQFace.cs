/*
 * Replaces face image names found in text with their text data, using a table read from
 * Settings.Default.Face where each entry holds a name and its data separated by '|'.
 * GetQQFaceImgNames collects the regex matches in a string, and GetFaceData looks each one up
 * through GetFaceFromQQImgName and replaces it in the source. The table is a static list shared by
 * all calls and is loaded on the first lookup that finds it empty.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions; 


using EVTARIX.Properties;

namespace EVTARIX.MyClass
{
    public class QQFace
    {
        private static List<string> faceList = new List<string>();   //qq表情图片与数据及图片名的对应集合

        //根据QQ图片名称获取对应的文字数据
        public static string GetFaceFromQQImgName(string qqImgFileName)
        {
            var matcher = new FaceNameMatcher();
            matcher.qqImgFileName = qqImgFileName;

            // If the setting yields no entries, the list stays empty and is split again on every
            // lookup.
            if (faceList.Count < 1)
            {
                string[] str = Settings.Default.Face.Split(new string[] { LineSeparator() }, StringSplitOptions.RemoveEmptyEntries);
                faceList.AddRange(str);

            }

            string resultStr = string.Empty;
            // The name must be non-empty, because Substring(0, 1) throws on an empty string and a
            // null name throws before that.
            if (!matcher.qqImgFileName.Substring(0, 1).Equals(OpenBracket()))
            {
                // Names are wrapped with OpenBracketPrefix() and CloseBracketSuffix() when they
                // lack OpenBracket() at the start or CloseBracket() at the end. The normalized
                // name is then compared with the table keys.
                matcher.qqImgFileName = OpenBracketPrefix() + matcher.qqImgFileName;
            }
            if (!matcher.qqImgFileName.Substring(matcher.qqImgFileName.Length - 1, 1).Equals(CloseBracket()))
            {
                matcher.qqImgFileName = matcher.qqImgFileName + CloseBracketSuffix();
            }

            // Find returns the first entry whose text before the first '|' equals the normalized
            // name, or null when none matches.
            resultStr = faceList.Find(matcher.IsMatch);

            if (!string.IsNullOrEmpty(resultStr))
            {
                // Only the field between the first and second '|' is returned.
                return resultStr.Split('|')[1];
            }
            else
                return string.Empty;
        }
        //通过正则表达式获取qq指定的图片名称集合
        public static List<string> GetQQFaceImgNames(string content)
        {
            List<string> qqImgNameList = new List<string>();
            if (!string.IsNullOrEmpty(content))
            {
                string pattern = FaceNamePattern();
                MatchCollection matches = Regex.Matches(content, pattern);
                foreach (Match match in matches)
                {
                    if (match.Success)
                    {
                        // The whole match (group 0) is kept, and repeated names are added once per
                        // occurrence.
                        qqImgNameList.Add(match.Groups[0].Value);
                    }
                }
            }
            return qqImgNameList;
        }

        //将QQ图片名称替换为对应的文字数据
        public static string GetFaceData(List<string> qqImgNameList, string surce)
        {
            string data = surce;
            foreach (string qqImgName in qqImgNameList)
            {
                string face = QQFace.GetFaceFromQQImgName(qqImgName);
                // Replace changes every occurrence at once. A name with no table entry is replaced
                // by an empty string, so it is removed from the text.
                data = data.Replace(qqImgName, face);
            }
            return data;
        }

        internal static string LineSeparator()
        {
            return Qimen.Api.QimenResponse.StringDecrypter("DQo=");
        }

        internal static string OpenBracket()
        {
            return Qimen.Api.QimenResponse.StringDecrypter("Ww==");
        }

        internal static string OpenBracketPrefix()
        {
            return Qimen.Api.QimenResponse.StringDecrypter("Ww==");
        }

        internal static string CloseBracket()
        {
            return Qimen.Api.QimenResponse.StringDecrypter("XQ==");
        }

        internal static string CloseBracketSuffix()
        {
            return Qimen.Api.QimenResponse.StringDecrypter("XQ==");
        }

        internal static string FaceNamePattern()
        {
            return Qimen.Api.QimenResponse.StringDecrypter("TA==");
        }

        /// <summary>
        /// Carries the normalized name so that IsMatch can serve as the List.Find predicate.
        /// </summary>
        private sealed class FaceNameMatcher
        {
            public string qqImgFileName;

            public bool IsMatch(string item)
            {
                return item.Split('|')[0].Equals(this.qqImgFileName);
            }

        }
    }
}
