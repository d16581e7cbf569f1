// Stand-in for the GHSoft framework (its maker's own, not to be had): the entity base of the ESB records and
// the parameter entity, both mapped through the Castle ActiveRecord stand-in.
using System.Linq;
using Castle.ActiveRecord;
using GHSoft.DTO;

namespace GHSoft.Model.Entity
{
    /// <summary>
    /// ESB实体基类.
    /// </summary>
    public abstract class AbstratDataObjectBaseESB<TEntity> : ActiveRecordBase<TEntity> where TEntity : class
    {
        #region Property Member Defines
        private long m_TID;

        [PrimaryKey]
        public long TID
        {
            get { return m_TID; }
            set { m_TID = value; }
        }
        private string m_TGuid;

        [Property]
        public string TGuid
        {
            get { return m_TGuid; }
            set { m_TGuid = value; }
        }
        private long m_PID;
        /// <summary>
        /// 上级编号.
        /// </summary>
        [Property]
        public long PID
        {
            get { return m_PID; }
            set { m_PID = value; }
        }
        private string m_Expansion;

        [Property]
        public string Expansion
        {
            get { return m_Expansion; }
            set { m_Expansion = value; }
        }
        private System.DateTime m_CreatedDate;

        [Property]
        public System.DateTime CreatedDate
        {
            get { return m_CreatedDate; }
            set { m_CreatedDate = value; }
        }
        private int m_Status;

        [Property]
        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        #endregion

        /// <summary>
        /// 转换为传输类.
        /// </summary>
        public abstract T ConvertToDTO<T>(bool isInitRelationData = false) where T : class;
    }

    /// <summary>
    /// 参数对象定义.
    /// </summary>
    [ActiveRecord("GH_Parameter")]
    public class GHParameter : AbstratDataObjectBaseESB<GHParameter>
    {
        #region Property Member Defines
        private string m_Name;

        [Property]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_Value;

        [Property]
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// 下级参数.
        /// </summary>
        public GHParameter[] Children
        {
            get { return FindAll().Where(parameter => parameter.PID == TID).ToArray(); }
        }
        #endregion

        public override T ConvertToDTO<T>(bool isInitRelationData = false)
        {
            return new ParameterDTO()
            {
                TID = TID
                , TGuid = TGuid
                , PID = PID
                , Expansion = Expansion
                , CreatedDate = CreatedDate
                , Status = Status.ToString()
                , Name = Name
                , Value = Value
                , Children = isInitRelationData
                    ? Children.Select(child => child.ConvertToDTO<ParameterDTO>(true)).ToArray() : null
            } as T;
        }
    }
}
