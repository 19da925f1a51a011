/*
 * Static hand-off slot that passes a page from AndroidMesiaClient to the MesiaActivity it
 * launches.
 */
namespace LordeLor.Droid {
  public class TemporalyMesiaPage {
    private TemporalyMesiaPage() { }
    public static MesiaPage Page { get; set; }
  }
}
