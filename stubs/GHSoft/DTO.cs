// Stand-in for the GHSoft framework (its maker's own, not to be had): the collections and data transfer
// objects that the ESB commands take and answer, and the XML serialization of the answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GHSoft.Collections
{
    /// <summary>
    /// 可序列化的字典.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}

namespace GHSoft.DTO
{
    /// <summary>
    /// 传输类基类.
    /// </summary>
    public class BaseDTO
    {
        private long m_TID;

        public long TID
        {
            get { return m_TID; }
            set { m_TID = value; }
        }
        private string m_TGuid;

        public string TGuid
        {
            get { return m_TGuid; }
            set { m_TGuid = value; }
        }
        private long m_PID;

        public long PID
        {
            get { return m_PID; }
            set { m_PID = value; }
        }
        private string m_Expansion;

        public string Expansion
        {
            get { return m_Expansion; }
            set { m_Expansion = value; }
        }
        private DateTime m_CreatedDate;

        public DateTime CreatedDate
        {
            get { return m_CreatedDate; }
            set { m_CreatedDate = value; }
        }
        private string m_Status;

        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
    }

    /// <summary>
    /// 参数的传输类.
    /// </summary>
    public class ParameterDTO : BaseDTO
    {
        private string m_Name;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_Value;

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        private ParameterDTO[] m_Children;

        public ParameterDTO[] Children
        {
            get { return m_Children; }
            set { m_Children = value; }
        }
    }

    /// <summary>
    /// 服务命令.
    /// </summary>
    public class WSCommandDTO
    {
        private string m_CommandName;

        public string CommandName
        {
            get { return m_CommandName; }
            set { m_CommandName = value; }
        }
    }

    /// <summary>
    /// 服务命令的参数.
    /// </summary>
    public class WSParameterDTO<T> where T : new()
    {
        private T m_Params = new T();

        public T Params
        {
            get { return m_Params; }
            set { m_Params = value; }
        }
    }

    /// <summary>
    /// 服务输入: 命令与参数.
    /// </summary>
    public class WSInputDTO<T> where T : new()
    {
        private WSCommandDTO m_Command = new WSCommandDTO();

        public WSCommandDTO Command
        {
            get { return m_Command; }
            set { m_Command = value; }
        }
        private WSParameterDTO<T> m_Parameter = new WSParameterDTO<T>();

        public WSParameterDTO<T> Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }
    }

    /// <summary>
    /// 执行状态, 缺省为成功.
    /// </summary>
    public class WSStatusDTO
    {
        private bool m_Success = true;

        public bool Success
        {
            get { return m_Success; }
            set { m_Success = value; }
        }
        private string m_Message;

        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }
    }

    /// <summary>
    /// 服务输出: 状态, 命令名与结果.
    /// </summary>
    public class WSOutputDTO<T>
    {
        private WSStatusDTO m_Status = new WSStatusDTO();

        public WSStatusDTO Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        private string m_CommandName;

        public string CommandName
        {
            get { return m_CommandName; }
            set { m_CommandName = value; }
        }
        private T m_ResultData;

        public T ResultData
        {
            get { return m_ResultData; }
            set { m_ResultData = value; }
        }
    }

    public static class XmlHelper
    {
        /// <summary>
        /// 对象序列化为XML.
        /// </summary>
        public static string ObjectToXml(object obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
