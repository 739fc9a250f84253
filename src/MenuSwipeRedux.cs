using UnityEngine;
using UniRx;
using System.Linq;

public class MenuSwipeRedux : MonoBehaviour {
  Transform trans;
  Vector3 prevMouse = new Vector3();
  Vector3 deltaMouse = new Vector3();
  void Awake() {
    trans = transform;
  }
  void Start() {
    // Only frames with the button held get through, so the row follows the pointer while dragged.
    Observable.EveryUpdate().Where(_ => Input.GetMouseButton(0)).Subscribe(_ => {
      var pos = trans.localPosition;
      CalcMouseDelta();
      trans.localPosition = new Vector3(pos.x + deltaMouse.x, pos.y, pos.z);
    }).DisposeWith(gameObject);
  }
  void CalcMouseDelta() {
    if (Input.GetMouseButtonDown(0)) prevMouse = Input.mousePosition;
    deltaMouse = Input.mousePosition - prevMouse;
    print(deltaMouse);
    prevMouse = Input.mousePosition;
  }
}
