using UnityEngine;

//This Script handling wheel movement

public class WheelController : MonoBehaviour {
    public WheelCollider _WheelCollider;
    public LayerMask _Layer;

    //local variable
    Transform mTWheel;
    float mfInitialSoccerPosition;


    void Start () {
        _Layer.value = (-1);
        _Layer.value = 4096; //4096 is hard ground layer value
        mTWheel = this.transform;
    }
	
	void Update () {
        WheelRotation();
	}

    //This Method rotates wheel with respect to WheelCollider script
    void WheelRotation() {
        // rpm / 60 * 360 is degrees per second, e.g. 120 rpm gives 720, so 14.4 degrees at a 0.02
        // second frame.
        mTWheel.Rotate(new Vector3(0, 0, (((-_WheelCollider.rpm / 60) * 360) * Time.deltaTime)));
        RaycastHit hit;
        Vector3 wheelVect;

        //Wheel placement with respect to WheelCollider script
        if (Physics.Raycast(_WheelCollider.transform.position,-_WheelCollider.transform.up, out hit, _WheelCollider.radius + _WheelCollider.suspensionDistance, _Layer.value ))
        {
            wheelVect = hit.point + (_WheelCollider.transform.up * _WheelCollider.radius);
        }
        else
        {
            wheelVect = _WheelCollider.transform.position - (_WheelCollider.transform.up * _WheelCollider.suspensionDistance);
        }

        mTWheel.position = wheelVect;
    }
}
