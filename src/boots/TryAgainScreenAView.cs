/*
 * Empty view; behaviour is inherited from its generated base class.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
namespace boots {
    public class TryAgainScreenAView : TryAgainScreenAViewViewBase
    {
	}
}
