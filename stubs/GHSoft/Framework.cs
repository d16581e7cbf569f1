// Stand-in for the GHSoft framework (its maker's own, not to be had): model initialization, logging, and the
// namespaces that LandeRex imports without using any of their members (each holds an internal marker class, since
// a namespace with no type does not reach the assemblies that reference this one).
using System;

namespace GHSoft
{
    /// <summary>
    /// 模型初始化.
    /// </summary>
    public interface IModelInitialize
    {
        bool Initialize(params object[] args);
    }

    public abstract class ModelInitialize : IModelInitialize
    {
        public abstract bool Initialize(params object[] args);
    }
}

namespace GHSoft.Logging
{
    public enum LogLevel
    {
        Error = 1
    }

    public static class LogLevelExtensions
    {
        /// <summary>
        /// 数值作为日志级别.
        /// </summary>
        public static LogLevel ModelEnum(this LogLevel level, int value)
        {
            return (LogLevel)value;
        }
    }

    /// <summary>
    /// 日志: 每条一行, 写到标准错误.
    /// </summary>
    public class GHLogging
    {
        private static readonly GHLogging m_Instance = new GHLogging();

        public static GHLogging Instance
        {
            get { return m_Instance; }
        }

        public void Parse(LogLevel level, string module, string method, Exception exception)
        {
            Console.Error.WriteLine("{0:s} {1} {2}.{3}: {4}", DateTime.Now, level, module, method, exception.Message);
        }
    }
}

namespace GHSoft.Utilities
{
    internal static class NamespaceMarker
    {
    }
}

namespace GHSoft.Data
{
    internal static class NamespaceMarker
    {
    }
}

namespace GHSoft.MetaModel.Entity
{
    internal static class NamespaceMarker
    {
    }
}
