/*
 * Carries a system record across the service boundary, adding name, title, URL, database
 * connection and theme fields to BaseDTO. SystemInfo.ConvertToDTO fills each of these fields from
 * the entity one to one. A field added here stays at its default unless that method also sets it.
 */
using GHSoft;
using GHSoft.Utilities;
using GHSoft.Collections;
using GHSoft.DTO;
using System.Xml.Serialization;

namespace LandeRex.DTO
{
    /// <summary>
    /// 系统信息的传输类.
    /// </summary>
    public class SystemInfoDTO : BaseDTO
    {
        #region Property Defines
        /// <summary>
        /// Copied from the entity's Name, which is persisted in the SName column.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 名称.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_Title;
        /// <summary>
        /// 标题.
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        private string m_RootUrl;
        /// <summary>
        /// 根Url.
        /// </summary>
        public string RootUrl
        {
            get { return m_RootUrl; }
            set { m_RootUrl = value; }
        }
        private string m_Description;
        /// <summary>
        /// 描述.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        private string m_SecurityUrl;
        /// <summary>
        /// 鉴权服务URL.
        /// </summary>
        public string SecurityUrl
        {
            get { return m_SecurityUrl; }
            set { m_SecurityUrl = value; }
        }
        private string m_ServiceUrl;
        /// <summary>
        /// 业务服务URL.
        /// </summary>
        public string ServiceUrl
        {
            get { return m_ServiceUrl; }
            set { m_ServiceUrl = value; }
        }
        /// <summary>
        /// Held as a raw int copied unchanged from SystemInfo.DBType, which is stored in the
        /// DatabaseType column; it is not converted to any enum.
        /// </summary>
        private int m_DBType;
        /// <summary>
        /// 数据库类型.
        /// </summary>
        public int DBType
        {
            get { return m_DBType; }
            set { m_DBType = value; }
        }
        private string m_Database;
        /// <summary>
        /// 数据库名称.
        /// </summary>
        public string Database
        {
            get { return m_Database; }
            set { m_Database = value; }
        }
        private string m_DBUser;
        /// <summary>
        /// 数据库登录用户.
        /// </summary>
        public string DBUser
        {
            get { return m_DBUser; }
            set { m_DBUser = value; }
        }
        /// <summary>
        /// ConvertToDTO copies the entity's stored password into this field as-is, so any
        /// serialized SystemInfoDTO carries it.
        /// </summary>
        private string m_DBPassword;
        /// <summary>
        /// 数据库登录密码.
        /// </summary>
        public string DBPassword
        {
            get { return m_DBPassword; }
            set { m_DBPassword = value; }
        }
        private string m_DBAddress;
        /// <summary>
        /// 数据库服务器地址.
        /// </summary>
        public string DBAddress
        {
            get { return m_DBAddress; }
            set { m_DBAddress = value; }
        }
        /// <summary>
        /// A long, matching SystemInfo.Theme, which maps to a Theme column; ConvertToDTO copies it
        /// directly.
        /// </summary>
        private long m_Theme;

        public long Theme
        {
            get { return m_Theme; }
            set { m_Theme = value; }
        }
        
        #endregion
    }
}
