/*
 * Container view for cats; the overrides only pass cat view creation, addition and removal to the
 * base class.
 */
using UnityEngine;
using UniRx;
namespace boots
{
    public class MasterCatView : MasterCatViewViewBase
    {
        public override ViewBase CreateCatView(CatViewModel item)
        {
            return base.CreateCatView(item);
        }

        public override void CatAdded(ViewBase item)
        {
            base.CatAdded(item);
        }

        public override void CatRemoved(ViewBase item)
        {
            base.CatRemoved(item);
        }
    }
}
