/*
 * Notification permission states: not yet asked, denied, or authorized.
 */
using UnityEngine;


public enum OSNotificationPermission {
   NotDetermined = 0,
   Denied = 1,
   Authorized = 2
}
