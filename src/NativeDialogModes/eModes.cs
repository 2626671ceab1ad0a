/*
 * Two native dialog modes, whose implicit values 0 and 1 follow declaration order.
 */
using UnityEngine;
 


namespace NativeDialogModes {
	public enum eModes {
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG		
	}

}
