/*
 * Fills a WinForms TreeView from flat parent/child records, taken either from DataTable rows or
 * from list items read through reflection. Each public method clears the tree and adds the
 * optional caller root. It then attaches records whose parent id is 0, under that root or at top
 * level. A private recursive helper then attaches, beneath each node, the records whose parent id
 * equals that node's Name. When an ImageList is given, every node shows image 0 normally and image
 * 1 when selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data ;

namespace PubMethod
{
    /// <summary>
    /// 生成树形菜单工具( 此类用于生成树型菜单 )
    /// </summary>
    public static class OperateTree
    {
        /// <summary>
        /// 利用DataTable生成树型菜单
        /// </summary>
        /// <param name="root"> 根节点,可为NULL </param>
        /// <param name="tv"> 要添加节点到的树型控件 </param>
        /// <param name="dt"> 数据源 </param>
        /// <param name="Name"> 节点Name 对应DataTable 中的字段名 </param>
        /// <param name="Text"> 节点Text </param>
        /// <param name="Tag">  节点Tag </param>
        /// <param name="img">  节点图片</param>
        public static void CreateTreeForDataTable(TreeNode root,TreeView tv,DataTable dt,string Name, string Text,string Tag,ImageList img)
        {
            // The root, if any, is added after the clear so it stays in the rebuilt tree.
            tv.Nodes.Clear();
            if (root != null)
            {
                tv.Nodes.Add(root);
            }
            // With no rows, the tree keeps only the root (or nothing) and its ImageList is not
            // replaced.
            if (dt.Rows.Count > 0)
            {
                
                tv.ImageList = img;
                // The filter needs a column named parentid; rows whose value is 0 become top-level
                // nodes.
                DataRow[] drs = dt.Select(" parentid=0");
                foreach (DataRow dr in drs)
                {                   
                    TreeNode tn=new TreeNode();
                    // Name holds the record key; the helper uses it in the parentid filter to find
                    // children, so this column must hold the ids that child rows reference.
                    tn.Name=dr[Name].ToString();
                    tn.Text =dr[Text].ToString();
                    if(Tag!=null)
                    {
                        tn.Tag = dr[Tag].ToString();
                    }
                    if (img != null)
                    {
                        tn.SelectedImageIndex = 1;
                        tn.ImageIndex = 0;
                    }                    
                    if(root==null)
                    {
                        tv.Nodes.Add(tn);
                    }else
                    {
                        root.Nodes.Add(tn);
                    }
                    // Builds each top-level node's whole subtree depth-first before moving to the
                    // next top-level row.
                    CreateNodeForDataTable(dt,tn,Name, Text,Tag, img);
                }
                // Only the DataTable path expands the tree; the list-based method leaves nodes
                // collapsed.
                tv.ExpandAll();
            }
        }

        private static void CreateNodeForDataTable(DataTable dt, TreeNode roottn, string Name, string Text, string Tag, ImageList img)
        {
                // The node's Name is pasted into the filter text, so Name "5" gives " parentid=5";
                // the rows must form a tree, since each child is searched again for its own
                // children.
                DataRow[] drs = dt.Select(" parentid="+roottn.Name);
                foreach (DataRow dr in drs)
                {                   
                    TreeNode tn=new TreeNode();
                    tn.Name=dr[Name].ToString();
                    tn.Text =dr[Text].ToString();
                    if(Tag!=null)
                    {
                        tn.Tag = dr[Tag].ToString();
                    }
                    if (img != null)
                    {
                        tn.SelectedImageIndex = 1;
                        tn.ImageIndex = 0;
                    }                    
                   
                    roottn.Nodes.Add(tn);
                    CreateNodeForDataTable(dt,tn,Name, Text,Tag, img);
                }
               
           
        }

        /// <summary>
        /// 生成树形菜单(根据链表)
        /// </summary>
        /// <typeparam name="cType">实体类类型</typeparam>
        /// <param name="root"> 根节点,可为NULL </param>
        /// <param name="tv"> 要添加节点到的树型控件 </param>
        /// <param name="mdlist">链表</param>
        /// <param name="Name"> 节点Name 对应DataTable 中的字段名 </param>
        /// <param name="Text"> 节点Text </param>
        /// <param name="Tag">  节点Tag </param>
        /// <param name="img">  节点图片</param>
        public static void CreateTreeForList<cType>(TreeNode root, TreeView tv, List<cType> mdlist, string Name, string Text, string Tag, ImageList img)
        {
            tv.Nodes.Clear();
            if (root != null)
            {
                tv.Nodes.Add(root);
            }
            if (mdlist.Count > 0)
            {
                tv.ImageList = img;
                List<cType> strarr1 = mdlist.FindAll(tmp =>
                        {
                            // Each item must expose a ParentID property convertible to Int32; its
                            // runtime type is used, so the property can live on a derived type.
                            System.Reflection.PropertyInfo pi = tmp.GetType().GetProperty("ParentID");
                            object value = pi.GetValue(tmp, null);
                            int id = Convert.ToInt32(value);
                            return id == 0;
                        }
                    );
                foreach (cType mdtype in strarr1)
                {
                    TreeNode tn = new TreeNode();
                    // Properties are looked up by name on each item's runtime type; Name supplies
                    // the key compared with children's ParentID.
                    tn.Name = mdtype.GetType().GetProperty(Name).GetValue(mdtype, null).ToString();
                    tn.Text = mdtype.GetType().GetProperty(Text).GetValue(mdtype, null).ToString();
                    if (Tag != null)
                    {
                        tn.Tag = mdtype.GetType().GetProperty(Tag).GetValue(mdtype, null).ToString(); ;
                    }
                    if (img != null)
                    {
                        tn.SelectedImageIndex = 1;
                        tn.ImageIndex = 0;
                    }
                    if (root == null)
                    {
                        tv.Nodes.Add(tn);
                    }
                    else
                    {
                        root.Nodes.Add(tn);
                    }
                    // Children match when ParentID's string form equals the node's Name, so
                    // ParentID 3 matches Name "3".
                    List<cType> strarr2 = mdlist.FindAll(tmp => Convert.ToString(tmp.GetType().GetProperty("ParentID").GetValue(tmp, null)) == tn.Name);
                    // Skips the recursive call when the node has no children.
                    if (strarr2.Count > 0)
                    {
                        CreateNodeForList<cType>(mdlist, strarr2, tn, Name, Text, Tag, img);
                    }
                }
                
            }
        }
        /// <summary>
        /// alllist is the full list that is searched for each node's children; mdlist holds only
        /// the siblings being added under roottn.
        /// </summary>
        private static void CreateNodeForList<cType>(List<cType> alllist, List<cType> mdlist, TreeNode roottn, string Name, string Text, string Tag, ImageList img)
        {
            foreach (cType mdtype in mdlist)
            {
                TreeNode tn = new TreeNode();
                tn.Name = mdtype.GetType().GetProperty(Name).GetValue(mdtype, null).ToString();
                tn.Text = mdtype.GetType().GetProperty(Text).GetValue(mdtype, null).ToString();
                if (Tag != null)
                {
                    tn.Tag = mdtype.GetType().GetProperty(Tag).GetValue(mdtype, null).ToString(); ;
                }
                if (img != null)
                {
                    tn.SelectedImageIndex = 1;
                    tn.ImageIndex = 0;
                }
                roottn.Nodes.Add(tn);
                // Scans the whole list once per node, so the work grows with the square of the
                // item count.
                List<cType> strarr2 = alllist.FindAll(tmp => Convert.ToString(tmp.GetType().GetProperty("ParentID").GetValue(tmp, null)) == tn.Name);
                if (strarr2.Count > 0)
                {
                    CreateNodeForList<cType>(alllist, strarr2, tn, Name, Text, Tag, img);
                }
            }
        }
    }
}
