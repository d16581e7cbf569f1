/*
 * Answers whether a system with a given name or title already exists. Each check has a plain bool
 * form and a request form, which reads the "name" or "title" parameter and wraps the answer.
 */
using System;
using System.Linq;

using GHSoft.Collections;
using GHSoft.DTO;
using LandeRex.Model.Entity;
using LandeRex.IBLL;
using LandeRex.DTO;

namespace LandeRex.BLL
{
    /// <summary>
    /// 系统信息业务类.
    /// </summary>
    public class SystemInfoBLL : GHSoft.Model.LogicAccess<SystemInfo, SystemInfoDTO>, ISystemInfoBLL
    {
        /// <summary>
        /// 是否同名系统已存在.
        /// </summary>
        public bool ExistsName(string name)
        {
            // Every system is loaded and compared with ==, so matching is exact and
            // case-sensitive. An empty table gives false.
            return SystemInfo.FindAll().Any(system => system.Name == name);
        }

        public WSOutputDTO<bool> ExistsName(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<bool>() { ResultData = ExistsName(Convert.ToString(dtoInput.Parameter.Params["name"])) };
        }

        /// <summary>
        /// 是否同标题系统已存在.
        /// </summary>
        public bool ExistsTitle(string title)
        {
            return SystemInfo.FindAll().Any(system => system.Title == title);
        }

        public WSOutputDTO<bool> ExistsTitle(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            return new WSOutputDTO<bool>() { ResultData = ExistsTitle(Convert.ToString(dtoInput.Parameter.Params["title"])) };
        }
    }
}
