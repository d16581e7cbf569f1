/*
 * Holds one process-wide Windsor container and lazily resolved business-logic services. Assigning
 * Container registers the three service implementations and the named initializer. Only after that
 * do the static getters resolve and cache an instance; while Container is unset they return null.
 * Cached instances are never cleared, so assigning a new container later does not replace services
 * that were already fetched.
 */
using Castle.Windsor;
using Castle.MicroKernel.Registration;

namespace LandeRex.IBLL
{
    /// <summary>
    /// 业务逻辑服务.
    /// </summary>
    public class ESBBLLGlobal
    {
        #region Get BLL Defines
        private static ISystemInfoBLL m_SystemInfoBLL = null;
        /// <summary>
        /// 系统信息业务逻辑服务类.
        /// </summary>
        public static ISystemInfoBLL SystemBLL
        {
            get
            {
                if (ESBBLLGlobal.m_SystemInfoBLL == null
                    && Container != null)
                {
                    // Resolve runs before the exchange, so two threads racing here may both
                    // resolve. CompareExchange stores only the first result, and every caller
                    // returns that stored instance.
                    System.Threading.Interlocked.CompareExchange<ISystemInfoBLL>(
                        ref ESBBLLGlobal.m_SystemInfoBLL
                        , ESBBLLGlobal.Container.Resolve<ISystemInfoBLL>()
                        , null);
                }
                return ESBBLLGlobal.m_SystemInfoBLL;
            }
        }
        private static IParameterBLL m_ParameterBLL = null;
        /// <summary>
        /// 参数业务逻辑服务类.
        /// </summary>
        public static IParameterBLL ParameterBLL
        {
            get
            {
                if (ESBBLLGlobal.m_ParameterBLL == null
                    && Container != null)
                {
                    System.Threading.Interlocked.CompareExchange<IParameterBLL>(
                        ref ESBBLLGlobal.m_ParameterBLL
                        , ESBBLLGlobal.Container.Resolve<IParameterBLL>()
                        , null);
                }
                return ESBBLLGlobal.m_ParameterBLL;
            }
        }
        private static IFolderHelperBLL m_FolderHelperBLL = null;
        /// <summary>
        /// 文件夹管理业务逻辑服务类.
        /// </summary>
        public static IFolderHelperBLL FolderBLL
        {
            get
            {
                if (ESBBLLGlobal.m_FolderHelperBLL == null
                    && Container != null)
                {
                    System.Threading.Interlocked.CompareExchange<IFolderHelperBLL>(
                        ref ESBBLLGlobal.m_FolderHelperBLL
                        , ESBBLLGlobal.Container.Resolve<IFolderHelperBLL>()
                        , null);
                }
                return ESBBLLGlobal.m_FolderHelperBLL;
            }
        }
        #endregion
        private static IWindsorContainer m_Container;
        /// <summary>
        /// IoC容器
        /// </summary>
        public static IWindsorContainer Container
        {
            get { return m_Container; }
            // The value must be non-null because Register is called on it at once. The three
            // services keep Windsor's default lifestyle. The initializer is registered as
            // IModelInitialize under ESBInitBLL and is transient, so each resolve creates a new
            // ESBInitializeBLL.
            set
            {
                m_Container = value;
                m_Container.Register(Component.For<ISystemInfoBLL>().ImplementedBy<BLL.SystemInfoBLL>());
                m_Container.Register(Component.For<IParameterBLL>().ImplementedBy<BLL.ParameterBLL>());
                m_Container.Register(Component.For<IFolderHelperBLL>().ImplementedBy<BLL.FolderHelperBLL>());
                m_Container.Register(Component.For<GHSoft.IModelInitialize>()
                                             .Named("ESBInitBLL").ImplementedBy<BLL.ESBInitializeBLL>().LifeStyle.Transient);
            }
        }
    }
}
