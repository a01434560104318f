/*
 * Empty MonoBehaviour; attaching it adds no fields or behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class RareItem :MonoBehaviour
{
}
