using PropertyChanged;
using Realms;

namespace BRIVAREN.Models;

/// <summary>
/// Display data for a card, stored in its own Realm table. It has no Realm link to BRIVARENInfo;
/// the only key the two share is Idm, so deleting one record leaves the other in place. Div1 to
/// Div7 hold seven text lines, but only the first four lines have an icon field.
/// </summary>
public class BRIVARENDisplayInformation : RealmObject
{
    /// <summary>
    /// Это IDM 
    /// </summary>
    [PrimaryKey]
    [DoNotNotify]
    public string Idm { get; set; }

    /// <summary>
    /// Может ли отображать информацию о карте
    /// </summary>
    [DoNotNotify]
    public bool IsAvailable { get; set; }

    /// <summary>
    /// Card Design ID
    /// </summary>
    [DoNotNotify]
    public int CardFaceId { get; set; }

    /// <summary>
    /// Текст первой строки 
    /// </summary>
    [DoNotNotify]
    public string Div1 { get; set; }

    /// <summary>
    /// Текст второй строки
    /// </summary>
    [DoNotNotify]
    public string Div2 { get; set; }

    /// <summary>
    /// Текст третьей строки
    /// </summary>
    [DoNotNotify]
    public string Div3 { get; set; }

    /// <summary>
    /// Текст четвертой строки
    /// </summary>
    [DoNotNotify]
    public string Div4 { get; set; }

    /// <summary>
    /// Текст пятой строки
    /// </summary>
    [DoNotNotify]
    public string Div5 { get; set; }

    /// <summary>
    /// Текст шестой строки
    /// </summary>
    [DoNotNotify]
    public string Div6 { get; set; }

    /// <summary>
    /// Текст седьмой строки
    /// </summary>
    [DoNotNotify]
    public string Div7 { get; set; }
    
    /// <summary>
    /// Номер иконки на первой строке
    /// </summary>
    [DoNotNotify]
    public int IconArea1 { get; set; }

    /// <summary>
    /// Номер иконки на второй строке
    /// </summary>
    [DoNotNotify]
    public int IconArea2 { get; set; }

    /// <summary>
    /// Номер иконки на третьей строке
    /// </summary>
    [DoNotNotify]
    public int IconArea3 { get; set; }

    /// <summary>
    /// Номер иконки на четвертой строке
    /// </summary>
    [DoNotNotify]
    public int IconArea4 { get; set; }
}
