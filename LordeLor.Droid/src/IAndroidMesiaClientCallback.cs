/*
 * Host-side interfaces: one adds activity launching to the shared callbacks, the other exposes a
 * dialog's positive-button action.
 */
using System;
using Android.App;
using Android.Content;

namespace LordeLor.Droid {
  public interface IAndroidMesiaClientCallback : IMesiaClientCallbackCommon {
    void CreateMesiaActivity(Context context);
  }
  public interface MesiaDialogFragmentListener {
    Action MesiaDialogPositiveButtonClickAction { get; set; }
  }
}
