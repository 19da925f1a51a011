/*
 * Member-menu form data under FormParam names: MM_IDm starts null, and MM_ButtonID defaults to
 * MMDeleteCard until a caller sets it.
 */
using BRIVAREN.Helper.Form;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIVAREN.Server
{
    public class MMAIMemberMenuDeleteCardRequestData : IMMAIMemberMenuRequestData
    {
        [FormParam(Name = "MM_IDm")]
        public String MM_IDm { set; get; }
        [FormParam(Name = "MM_ButtonID")]
        public String MM_ButtonID { set; get; } = "MMDeleteCard";
    }
}
