/*
 * Empty view; all behaviour comes from its generated base class.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace boots {
	public class ShowDuringMenuView : ShowDuringMenuViewViewBase
	{
	}
}
