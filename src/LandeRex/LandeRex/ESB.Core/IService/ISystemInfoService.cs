/*
 * Service-layer contract for SystemInfo records built on IServiceBase, plus name and title
 * existence checks that return strings. SystemInfoService fills these with XML-serialized BLL
 * results.
 */
using LandeRex.Model.Entity;
using LandeRex.IBLL;
using LandeRex.DTO;

namespace LandeRex.IService
{
    public interface ISystemInfoService : GHSoft.Model.IServiceBase<ISystemInfoBLL, SystemInfo, SystemInfoDTO>, GHSoft.Model.IServiceFunction
    {
        string ExistsName(GHSoft.DTO.WSInputDTO<GHSoft.Collections.SerializableDictionary<string, object>> dtoInput);
        string ExistsTitle(GHSoft.DTO.WSInputDTO<GHSoft.Collections.SerializableDictionary<string, object>> dtoInput);
    }
}
