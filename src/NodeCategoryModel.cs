namespace Maxim.Model
{
    /// <summary>
    /// A menu node as the admin site edits it; NodeCategory and NodeCategoryExt are written from it.
    /// </summary>
    public class NodeCategoryModel
    {
        public int ID { get; set; }
        public string CateName { get; set; }
        public string EnCateName { get; set; }
        public string EsCateName { get; set; }
        public int RootID { get; set; }
        public int ParentID { get; set; }
        public string ProcessPage { get; set; }
        public string ProcessPage_MVC { get; set; }
        public int OrderID { get; set; }
        public string CateDescription { get; set; }
        public string Note1 { get; set; }
    }
}
