/*
 * Model initializer registered under the name ESBInitBLL. Initialize casts args[0] to string, so
 * that element must be a string or null, and passes it to ActiveRecordStarter with the SystemInfo
 * and GHParameter types.
 */
using GHSoft.Data;
using GHSoft.Logging;
using GHSoft.DTO;
using GHSoft.MetaModel.Entity;
using Castle.ActiveRecord;
using LandeRex.IBLL;
using LandeRex.Model.Entity;
using LandeRex.Helper;

namespace LandeRex.BLL
{
    public class ESBInitializeBLL : GHSoft.ModelInitialize
    {
        public override bool Initialize(params object[] args)
        {
            ActiveRecordStarter.Initialize((string)args[0], typeof(SystemInfo), typeof(GHSoft.Model.Entity.GHParameter));
            return true;
        }
    }
}
