/*
 * Declares a Unity component class with no fields, methods or behaviour.
 */
using UnityEngine;
using System.Security.Cryptography;

public class DataReadWriteTest : MonoBehaviour {

}
