// Stand-ins for the vehicle physics package: no physics. They hold what the touch controls write and
// what the parking marker reads.
using UnityEngine;

public class AxisCarController : MonoBehaviour
{
	public static float steer;
	public static float throtle;
	public static float brakes;
}

public class Drivetrain : MonoBehaviour
{
	public static float ou;
}
