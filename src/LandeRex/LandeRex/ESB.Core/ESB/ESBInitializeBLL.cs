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
            bool result = false;
            return result;
        }
    }
}
