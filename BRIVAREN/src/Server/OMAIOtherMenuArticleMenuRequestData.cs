/*
 * Other-menu form data under FormParam names: OM_IDm starts null, and OM_ButtonID defaults to
 * OMArticleMenu until a caller sets it.
 */
using BRIVAREN.Helper.Form;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.Server
{
    public class OMAIOtherMenuArticleMenuRequestData : IOMAIOtherMenuRequestData
    {
        [FormParam(Name = "OM_IDm")]
        public String OM_IDm { set; get; }
        [FormParam(Name = "OM_ButtonID")]
        public String OM_ButtonID { set; get; } = "OMArticleMenu";
    }
}
