/*
 * Maps system records to the ESB_SystemInfo table through Castle ActiveRecord and marks them for
 * data-contract serialization. Each property below is both a mapped column and a DataMember.
 * ConvertToDTO copies these properties, together with the inherited identity, parent, expansion,
 * creation date and status values, into a SystemInfoDTO. ESBInitializeBLL passes this type to
 * ActiveRecordStarter.Initialize.
 */
using System;

using GHSoft;
using GHSoft.DTO;
using GHSoft.Collections;
using GHSoft.Utilities;
using GHSoft.Data;
using GHSoft.MetaModel.Entity;
using GHSoft.Model.Entity;
using Castle.ActiveRecord;
using System.Runtime.Serialization;

namespace LandeRex.Model.Entity
{
    /// <summary>
    /// 系统信息对象定义.
    /// </summary>
    [Serializable]
    [DataContract]
    [ActiveRecord("ESB_SystemInfo")]
    public class SystemInfo : AbstratDataObjectBaseESB<SystemInfo>
    {
        #region Property Member Defines
        private string m_Name;
        
        /// <summary>
        /// Five properties use explicit column names: Name to SName, Title to STitle, DBType to
        /// DatabaseType, Database to DatabaseName and DBUser to DB_User. Renaming these properties
        /// leaves their columns unchanged.
        /// </summary>
        [DataMember]
        [Property("SName")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_Title;
        
        [Property("STitle")]
        [DataMember]
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        private string m_RootUrl;
        
        /// <summary>
        /// A Property attribute without a name maps to a column named after the property. Renaming
        /// RootUrl, or any other unnamed one, therefore changes the column it expects.
        /// </summary>
        [Property]
        [DataMember]
        public string RootUrl
        {
            get { return m_RootUrl; }
            set { m_RootUrl = value; }
        }
        private string m_Description;
        
        [Property]
        [DataMember]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        private string m_SecurityUrl;
        
        [Property]
        [DataMember]
        public string SecurityUrl
        {
            get { return m_SecurityUrl; }
            set { m_SecurityUrl = value; }
        }
        private string m_ServiceUrl;
        
        [Property]
        [DataMember]
        public string ServiceUrl
        {
            get { return m_ServiceUrl; }
            set { m_ServiceUrl = value; }
        }
        private int m_DBType;

        [DataMember]
        [Property("DatabaseType")]
        public int DBType
        {
            get { return m_DBType; }
            set { m_DBType = value; }
        }
        private string m_Database;

        [DataMember]
        [Property("DatabaseName")]
        public string Database
        {
            get { return m_Database; }
            set { m_Database = value; }
        }
        private string m_DBUser;

        [DataMember]
        [Property("DB_User")]
        public string DBUser
        {
            get { return m_DBUser; }
            set { m_DBUser = value; }
        }
        private string m_DBPassword;

        [Property]
        [DataMember]
        public string DBPassword
        {
            get { return m_DBPassword; }
            set { m_DBPassword = value; }
        }
        private string m_DBAddress;

        [Property]
        [DataMember]
        public string DBAddress
        {
            get { return m_DBAddress; }
            set { m_DBAddress = value; }
        }
        private long m_Theme;

        [Property]
        [DataMember]
        public long Theme
        {
            get { return m_Theme; }
            set { m_Theme = value; }
        }
        
        #endregion

        /// <summary>
        /// Ignores both T and isInitRelationData and always builds a SystemInfoDTO. The as cast
        /// yields null unless SystemInfoDTO is assignable to T: ConvertToDTO&lt;SystemInfoDTO&gt;()
        /// or ConvertToDTO&lt;BaseDTO&gt;() returns the filled DTO, while an unrelated DTO type
        /// gets null. Status is turned into its string form, and every other value is copied as-is.
        /// </summary>
        public override T ConvertToDTO<T>(bool isInitRelationData = false)
        {
            return new DTO.SystemInfoDTO()
            {
                TID = TID
                , TGuid = TGuid
                , PID = PID
                , Expansion = Expansion
                , CreatedDate = CreatedDate
                , Status = Status.ToString()
                , Name = Name
                , Title = Title
                , RootUrl = RootUrl
                , Description = Description
                , SecurityUrl = SecurityUrl
                , ServiceUrl = ServiceUrl
                , DBType = DBType
                , Database = Database
                , DBUser = DBUser
                , DBPassword = DBPassword
                , DBAddress = DBAddress
                , Theme = Theme
            } as T;
        }
    }
}
