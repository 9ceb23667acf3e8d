/*
 * Plain holder of one patch's descriptive text fields, with no behaviour of its own.
 */
namespace WeldeRo
{
    public class PatchInfo
    {
        public string m_Product;
        public string m_KBArticleID;
        public string m_Title;
        public string m_Severity;
        public string m_BulletinID;
        public string m_URLInfo;
        public string m_Category;
    }
}
