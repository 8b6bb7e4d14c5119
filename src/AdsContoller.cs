/*
 * Declares a component class whose body adds no members of its own.
 */
using UnityEngine;

public class AdsContoller : MonoBehaviour
{

}
