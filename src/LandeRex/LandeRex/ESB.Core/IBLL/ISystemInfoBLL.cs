using GHSoft.Collections;
using GHSoft.DTO;
using LandeRex.Model.Entity;
using LandeRex.DTO;

namespace LandeRex.IBLL
{
    /// <summary>
    /// 接口描　述：系统信息业务类
    /// </summary>
    public interface ISystemInfoBLL : GHSoft.Model.ILogicAccess<SystemInfo, SystemInfoDTO>
    {
        /// <summary>
        /// 是否同名系统已存在.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool ExistsName(string name);
        /// <summary>
        /// 是否同名系统已存在.
        /// </summary>
        /// <param name="dtoInput"></param>
        /// <returns></returns>
        WSOutputDTO<bool> ExistsName(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
        /// <summary>
        /// 是否同标题系统已存在.
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        bool ExistsTitle(string title);
        /// <summary>
        /// 是否同标题系统已存在.
        /// </summary>
        /// <param name="dtoInput"></param>
        /// <returns></returns>
        WSOutputDTO<bool> ExistsTitle(WSInputDTO<SerializableDictionary<string, object>> dtoInput);
    }
}
