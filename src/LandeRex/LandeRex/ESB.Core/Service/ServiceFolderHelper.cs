/*
 * Exposes the folder copy and zip operations as XML-returning service calls. Each call resolves
 * IFolderHelperBLL from ESBBLLGlobal.Container and turns any exception into a failed status
 * carrying the exception text, without logging it. It then copies the request's CommandName onto
 * the result and serializes it with XmlHelper.
 */
using System;
using System.ServiceModel;

using GHSoft.DTO;
using GHSoft.Collections;
using GHSoft.Logging;

namespace LandeRex.Service
{
    public class ServiceFolderHelper : IService.IServiceFolderHelper
    {
        public string CopyFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string xmlResult = string.Empty;
            WSOutputDTO<bool> outDto = new WSOutputDTO<bool>();
            try
            {
                // Resolution happens on every call inside the try, so an unassigned Container
                // surfaces as a failed status rather than as an exception to the caller.
                outDto = IBLL.ESBBLLGlobal.Container.Resolve<IBLL.IFolderHelperBLL>().CopyFolder(dtoInput);
            }
            catch (Exception ex)
            {
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
            }
            outDto.CommandName = dtoInput.Command.CommandName;
            xmlResult = XmlHelper.ObjectToXml(outDto);

            return xmlResult;
        }

        public string ZipFolder(WSInputDTO<SerializableDictionary<string, object>> dtoInput)
        {
            string xmlResult = string.Empty;
            WSOutputDTO<string> outDto = new WSOutputDTO<string>();
            try
            {
                outDto = IBLL.ESBBLLGlobal.Container.Resolve<IBLL.IFolderHelperBLL>().ZipFolder(dtoInput);
            }
            catch (Exception ex)
            {
                outDto.Status.Success = false;
                outDto.Status.Message = ex.ToString();
            }
            outDto.CommandName = dtoInput.Command.CommandName;
            xmlResult = XmlHelper.ObjectToXml(outDto);

            return xmlResult;
        }
    }
}
