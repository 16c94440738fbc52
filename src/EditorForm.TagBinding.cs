/*
 * Binds tags to objects in DashObjList and sets which object and property a PropertyChanger
 * targets. Tags live in groups and are found by linear scans that compare IDs as text:
 * TagParametrValue[0] holds the ID, [1] the name, [2] the type text and [3] text shown before the
 * name. ShowTagProperty builds a tree whose node positions mirror the group and tag lists, and
 * SelectTagEvent uses those positions to map a clicked node back to a tag and bind it to the
 * selected object. For a property changer, the panel lists eligible target objects and their
 * properties. Accepting stores the target index and property only when the tag and property types
 * match, and the chained reference is then rebuilt from the stored index.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


using IWshRuntimeLibrary;


namespace DashSett
{
    public partial class EditorForm:Form
    {
        /// <summary>
        /// Scans the first TagGroupIndex groups, up to each group's TagIndex, and returns false if
        /// any tag's name (TagParametrValue[1]) equals NewName, true otherwise; the break leaves
        /// only the inner loop, which doesn't change the result. The comparison is ordinal and
        /// case-sensitive, so "Pump" and "pump" count as different names.
        /// </summary>
        public bool TagNameCheckIndividualy(string NewName)
        {
            bool nameUnique=true;
            for(int i=0;i<TagGroupIndex;i++)
            {
                 for(int j=0;j<TagGroupList[i].TagIndex;j++)
                 {
                     if(TagGroupList[i].TagList[j].TagParametrValue[1].ToString()==NewName)
                     {
                         nameUnique=false;
                         break;
                     }
                 }
            }
            return nameUnique;
        }
        private void ShowTagProperty()
        {
            // The tree is rebuilt from scratch so node positions mirror the lists: group i becomes
            // root node i and its tag j becomes child j, which SelectTagEvent and the selection
            // below rely on.
            treeViewTagSelector.Nodes.Clear();
            int i=0,j;
            string tagFullName;
            for(i=0;i<TagGroupIndex;i++)
            {
                treeViewTagSelector.Nodes.Add("TagGroup",TagGroupList[i].TagGroupName);
                for(j=0;j<TagGroupList[i].TagIndex;j++)
                {
                    // Child text is the name followed by the type in brackets, e.g. a Float tag
                    // named Level shows as "Level [Float]".
                    treeViewTagSelector.Nodes[i].Nodes.Add("Tag",TagGroupList[i].TagList[j].TagParametrValue[1].ToString()+" ["+TagGroupList[i].TagList[j].TypeTag.ToString()+"]");
                }
                
            }
            
            // Lists the tag types the selected object accepts, each in angle brackets, e.g.
            // "<Bool><Int>"; the label stays blank when the object accepts none.
            labelSupportTagType_2.Text="";
            foreach(TypeTagEn TagType in DashObjList[DashObjSelectedInd].TagTypes)
            {
                labelSupportTagType_2.Text=labelSupportTagType_2.Text+"<"+TagType+">";
            }
            // ti and tj keep the position of the bound tag; if no tag's ID matches TagID they stay
            // 0, so the first tag of the first group is shown and selected.
            int ti=0,tj=0;

            if(DashObjList[DashObjSelectedInd].TagSelected)
            {
                for(i=0;i<TagGroupIndex;i++)
                {
                    for(j=0;j<TagGroupList[i].TagIndex;j++)
                    {
                        // The break ends only the current group's loop, so a match in a later
                        // group would replace ti and tj.
                        if(TagGroupList[i].TagList[j].TagParametrValue[0].ToString()==DashObjList[DashObjSelectedInd].TagID.ToString())
                        {
                            ti=i;
                            tj=j;
                            break;
                        }
                    }
                }
                // The shown name is TagParametrValue[3] followed directly by the name, with no
                // separator.
                tagFullName=TagGroupList[ti].TagList[tj].TagParametrValue[3].ToString()+TagGroupList[ti].TagList[tj].TagParametrValue[1].ToString();
                textBoxTagName.Text=tagFullName;
                treeViewTagSelector.SelectedNode=treeViewTagSelector.Nodes[ti].Nodes[tj];
            }
            else
            {
                textBoxTagName.Text="<None>";
            }

        }
        /// <summary>
        /// Column 0 of the edited row holds the tag ID, which finds the tag to update; only edits
        /// to column 1 (name) and column 2 (type) are written back.
        /// </summary>
        private void dataGridViewTagTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            
            for(int i=0;i<TagGroupIndex;i++)
            {
                for(int j=0;j<TagGroupList[i].TagIndex;j++)
                {
                    if(TagGroupList[i].TagList[j].TagParametrValue[0].ToString()==dataGridViewTagTable[0,e.RowIndex].Value.ToString())
                    {
                        if(e.ColumnIndex==1)
                        { 
                            // A new name is accepted if no tag has it yet or if it equals this
                            // tag's own current name, so ending an edit without a change is not
                            // reported as a duplicate.
                            if(TagNameCheckIndividualy(dataGridViewTagTable[1,e.RowIndex].Value.ToString())||TagGroupList[i].TagList[j].TagParametrValue[1].ToString()==dataGridViewTagTable[1,e.RowIndex].Value.ToString())
                            {
                                TagGroupList[i].TagList[j].TagParametrValue[1]=dataGridViewTagTable[1,e.RowIndex].Value;
                            }
                            else
                            {
                                MessageBox.Show("Tag name must be individual!");
                                // The stored name replaces the rejected one in its cell; the rows
                                // stay, as the grid is still ending the edit.
                                dataGridViewTagTable[1, e.RowIndex].Value = TagGroupList[i].TagList[j].TagParametrValue[1];
                            }
                            // ActionNew and the status text also run after a rejected name.
                            ActionNew();
                            labelReady.Text="Tag property changed";
                        }
                        
                        if(e.ColumnIndex==2)
                        {

                            // The raw cell value is stored as the type text, and TypeTag is then
                            // set only for the four known names, so any other text changes
                            // TagParametrValue[2] but leaves TypeTag at its previous value.
                            TagGroupList[i].TagList[j].TagParametrValue[2]=dataGridViewTagTable[2,e.RowIndex].Value;
                            
                            if(dataGridViewTagTable[2,e.RowIndex].Value.ToString()=="Bool")
                            {
                                TagGroupList[i].TagList[j].TypeTag=TypeTagEn.Bool;
                            }
                            if(dataGridViewTagTable[2,e.RowIndex].Value.ToString()=="Int")
                            {
                                TagGroupList[i].TagList[j].TypeTag=TypeTagEn.Int;
                            }
                            if(dataGridViewTagTable[2,e.RowIndex].Value.ToString()=="Float")
                            {
                                TagGroupList[i].TagList[j].TypeTag=TypeTagEn.Float;
                            }
                            if(dataGridViewTagTable[2,e.RowIndex].Value.ToString()=="String")
                            {
                                TagGroupList[i].TagList[j].TypeTag=TypeTagEn.String;
                            }

                            ActionNew();
                            labelReady.Text="Tag property changed";
                        }
                        // Stops at the first tag with the row's ID; this ends only the inner loop,
                        // so later groups are still scanned.
                        break;
                    }
                }
            }   
        }
        /// <summary>
        /// Binds the tree's selected tag to the selected object. A node with a parent is a tag
        /// node, and because ShowTagProperty builds the tree in list order, the parent's index and
        /// the node's own index point straight into TagGroupList. Selecting a group node unbinds
        /// the object instead. Every exception, such as having no selected node, is swallowed, and
        /// any steps already done by then stay in effect.
        /// </summary>
        private void SelectTagEvent()
        {   
            int GroupIndex,TagIndex;
            try
            {

                if(treeViewTagSelector.SelectedNode.Parent!=null)
                {
                    GroupIndex=treeViewTagSelector.SelectedNode.Parent.Index;
                    TagIndex=treeViewTagSelector.SelectedNode.Index;

                    TypeTagEn ThisTagType=TagGroupList[GroupIndex].TagList[TagIndex].TypeTag;
                    // The tag is bound only if its TypeTag is among the object's TagTypes;
                    // otherwise a message is shown and nothing changes.
                    bool typeSupported=DashObjList[DashObjSelectedInd].TagTypes.Contains(ThisTagType);


                    if(typeSupported)
                    {
                        string tagFullName=TagGroupList[GroupIndex].TagList[TagIndex].TagParametrValue[3].ToString()+TagGroupList[GroupIndex].TagList[TagIndex].TagParametrValue[1].ToString();
                        textBoxTagName.Text=tagFullName;

                        DashObjList[DashObjSelectedInd].TagSelected=true;
                        // A non-numeric ID throws here after TagSelected has already been set to
                        // true.
                        DashObjList[DashObjSelectedInd].TagID=int.Parse(TagGroupList[GroupIndex].TagList[TagIndex].TagParametrValue[0].ToString());
                        ShowDashObjParametrs();
                        ActionNew();
                        labelReady.Text="The Tag["+DashObjList[DashObjSelectedInd].TagID+"] is attached to the object ID["+DashObjSelectedInd+"]";
                    }
                    else
                    {
                        MessageBox.Show("This object does not support this type of tag!");
                    }
                }
                else
                {
                    textBoxTagName.Text="<None>";
                    DashObjList[DashObjSelectedInd].TagSelected=false;
                }
            }
            catch{}
        }

        /// <summary>
        /// Unbinds the selected object's tag and sets TagID to 0, then refreshes both the parameter
        /// view and the tag tree, so the name box shows "&lt;None&gt;".
        /// </summary>
        private void ResetTagEvent()
        {
            DashObjList[DashObjSelectedInd].TagSelected=false;
            DashObjList[DashObjSelectedInd].TagID=0;
            ShowDashObjParametrs();
            ShowTagProperty();
            ActionNew();
            labelReady.Text="The object ID["+DashObjSelectedInd+"] Tag was reseted";
        }

        /// <summary>
        /// Looks up a tag by ID across every group and tag in the lists, not just up to
        /// TagGroupIndex and TagIndex. Returns its name, or "" when no tag has that ID. Because the
        /// break leaves only the inner loop, a match in a later group wins.
        /// </summary>
        private string GetTagName(int TagID)
        {
            string TagName="";
            foreach(TagGroup TagG in TagGroupList)
            {
                foreach(Tag T in TagG.TagList)
                {
                    if(T.TagParametrValue[0].ToString()==TagID.ToString())
                    {
                        TagName=T.TagParametrValue[1].ToString();
                        break;
                    }
                }
            }
            return TagName;
        }

        /// <summary>
        /// Same lookup as GetTagName, but returns the stored type text TagParametrValue[2] rather
        /// than the TypeTag value; returns "" when the ID is not found.
        /// </summary>
        private string GetTagType(int TagID)
        {
            string TagType="";
             foreach(TagGroup TagG in TagGroupList)
            {
                foreach(Tag T in TagG.TagList)
                {
                    if(T.TagParametrValue[0].ToString()==TagID.ToString())
                    {
                        TagType=T.TagParametrValue[2].ToString();
                        break;
                    }
                }
            }
            return TagType;
        }



        
       
        /// <summary>
        /// Detaches both combo handlers before hiding the panel, so later programmatic changes to
        /// the boxes don't re-chain the object or reread types. Removing with a new delegate works
        /// because delegates compare equal by target and method.
        /// </summary>
        private void buttonClosePropChanger_Click(object sender, EventArgs e)
        {
            comboBoxObjectID.SelectedIndexChanged-=new System.EventHandler(comboBoxObjectID_SelectedIndexChanged);
            comboBoxPropertyName.SelectedIndexChanged-=new System.EventHandler(comboBoxPropertyName_SelectedIndexChanged);
            panelPropertyChanger.Visible=false;
        }


        /// <summary>
        /// Fills the property changer panel from the selected object: ExtraParametrValue[1] is the
        /// property index and [2] the enabled state as "false" or "true". The handlers are attached
        /// only at the end so the selections made here don't fire them. A cast failure or any other
        /// exception ends the method silently and leaves the handlers detached.
        /// </summary>
        private void GetPropertiesPropertyChanger()
        {
            try
            {
                PropertyChanger PrC=(PropertyChanger)DashObjList[DashObjSelectedInd];

                GetPropertyList();

                // GetPropertyList must fill the items first, since setting SelectedIndex beyond
                // the item count throws.
                comboBoxPropertyName.SelectedIndex=int.Parse(PrC.ExtraParametrValue[1].ToString());
                GetPropertyListSelectedType(); 

                // Any text other than "false" or "true" leaves the enabled box unchanged.
                if(PrC.ExtraParametrValue[2].ToString()=="false")
                {
                    comboBoxEnabled.SelectedIndex=0;
                }
                else if(PrC.ExtraParametrValue[2].ToString()=="true")
                {
                    comboBoxEnabled.SelectedIndex=1;
                }

                comboBoxObjectID.Items.Clear();
                foreach(DashObj DDObj in DashObjList)
                {
                    // Only plain objects can be targets: faceplates, alarm sounds, CSV data
                    // loggers, other property changers and objects placed on a faceplate are left
                    // out. The items are the objects' ObjectIndex values.
                    if(DDObj.TypeObject!=TypeObjectEn.Faceplate && DDObj.TypeObject!=TypeObjectEn.AlarmSound && DDObj.TypeObject!=TypeObjectEn.DataLoggerCSV && DDObj.TypeObject!=TypeObjectEn.PropertyChanger && DDObj.OnFaceplate==false)
                    {
                        comboBoxObjectID.Items.Add(DDObj.ObjectIndex);
                    }
                }
                // The first entry is selected before the chained object is picked by its position
                // in DashObjList.
                comboBoxObjectID.SelectedIndex=0;
                comboBoxObjectID.SelectedItem=DashObjList.IndexOf(PrC.DashObjChained);
                labelSelectedTag.Text=textBoxTagName.Text;
                // Fills labelTagType, which buttonAcceptPropChanger_Click compares with
                // labelTypeParametr.
                GetTagType();
                comboBoxObjectID.SelectedIndexChanged+=new System.EventHandler(comboBoxObjectID_SelectedIndexChanged);
                comboBoxPropertyName.SelectedIndexChanged+=new System.EventHandler(comboBoxPropertyName_SelectedIndexChanged);
            }
            catch{}
        }

        /// <summary>
        /// Lists the chained object's first NumOfParametrs-3 common parameter names, then its extra
        /// parameter names, so the combo index counts the common ones first. For example, with five
        /// common names, index 6 is extra parameter 1. A clone of the chained object then goes to
        /// the panel's top-left as a preview; the panel is cleared first so only one preview shows.
        /// </summary>
        private void GetPropertyList()
        {
            PropertyChanger PrC=(PropertyChanger)DashObjList[DashObjSelectedInd];
            comboBoxPropertyName.Items.Clear();
            for(int i=0;i<NumOfParametrs-3;i++)
            {
                comboBoxPropertyName.Items.Add(PrC.DashObjChained.ParametrName[i]);
            } 
            for(int i=0;i<PrC.DashObjChained.NumOfExtraParamtrs;i++)
            {
                 comboBoxPropertyName.Items.Add(PrC.DashObjChained.ExtraParametrName[i]);
            }
            panelObjectPropChanger.Controls.Clear();
            DashObj DObj;
            DObj=PrC.DashObjChained.DashObjClone();
            panelObjectPropChanger.Controls.Add(DObj);
            DObj.Location=new Point(0,0);
        }
        private void GetPropertyListSelectedType()
        {
            TypeParametrEn Type;
            PropertyChanger PrC=(PropertyChanger)DashObjList[DashObjSelectedInd];
            // Indices below 5 read TypeParametr, and the rest read TypeExtraParametr at the index
            // minus 5; for example, index 7 reads extra type 2. This matches GetPropertyList's
            // order when NumOfParametrs-3 is 5.
            if(comboBoxPropertyName.SelectedIndex<5)
            {
                Type=PrC.DashObjChained.TypeParametr[comboBoxPropertyName.SelectedIndex];
            }
            else
            {
                Type=PrC.DashObjChained.TypeExtraParametr[comboBoxPropertyName.SelectedIndex-5];
            }
            labelTypeParametr.Text=Type.ToString();
        }
        /// <summary>
        /// Sets labelTagType to the bound tag's TypeTag name, such as "Int". With no match or no
        /// bound tag the label keeps its previous text, and with several matches the last one found
        /// wins.
        /// </summary>
        private void GetTagType()
        {
            
            if(DashObjList[DashObjSelectedInd].TagSelected)
            {
                 for(int i=0;i<TagGroupIndex;i++)
                 {
                     for(int j=0;j<TagGroupList[i].TagIndex;j++)
                     {
                         if(TagGroupList[i].TagList[j].TagParametrValue[0].ToString()==DashObjList[DashObjSelectedInd].TagID.ToString())
                         {
                             labelTagType.Text=TagGroupList[i].TagList[j].TypeTag.ToString();
                         }
                     }
                 }
             }
        }
        private void comboBoxPropertyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetPropertyListSelectedType();
        }
        /// <summary>
        /// The selected item is an ObjectIndex, used here as a position in DashObjList to re-chain
        /// the object. The property list is then rebuilt and the first property selected, which
        /// fires the property handler and updates the type label.
        /// </summary>
        private void comboBoxObjectID_SelectedIndexChanged(object sender, EventArgs e)
        {
            PropertyChanger PrC=(PropertyChanger)DashObjList[DashObjSelectedInd];
            PrC.DashObjChained=DashObjList[int.Parse(comboBoxObjectID.SelectedItem.ToString())];
            GetPropertyList();
            comboBoxPropertyName.SelectedIndex=0;
        }
        /// <summary>
        /// Requires a bound tag, chains the selected object, and stores it with the chosen property
        /// only when the tag and property types match. A missing selection or a non-numeric item
        /// lands in the catch and shows an error. Whenever a tag is bound, the view is refreshed
        /// and the change recorded, even after an error.
        /// </summary>
        private void buttonAcceptPropChanger_Click(object sender, EventArgs e)
        {
            PropertyChanger PrC=(PropertyChanger)DashObjList[DashObjSelectedInd];
            if(PrC.TagSelected)
            {
                try
                {
                    PrC.DashObjChained=DashObjList[int.Parse(comboBoxObjectID.SelectedItem.ToString())];
                    // The index is also stored as a number, with the property, so
                    // UpdateChainedDashObjPropertyChanger can rebuild the reference later.
                    int ChainedN=int.Parse(comboBoxObjectID.SelectedItem.ToString());
                    // A Bool tag matches Bool properties, Int and Float tags match Numeric
                    // properties, and a String tag matches String properties; a mismatch shows a
                    // warning and neither the object nor the property is stored.
                    if(labelTagType.Text=="Bool")
                    {
                        if(labelTypeParametr.Text=="Bool")
                        {
                            PrC.ExtraParametrValue[0]=ChainedN;
                            PrC.ExtraParametrValue[1]=comboBoxPropertyName.SelectedIndex;
                        }
                        else
                        {
                            MessageBox.Show("Tag and Parameter Type mismatch!","Accept settings error");     
                        }
                    }
                    if(labelTagType.Text=="Int")
                    {
                        if(labelTypeParametr.Text=="Numeric")
                        {
                            PrC.ExtraParametrValue[0]=ChainedN;
                            PrC.ExtraParametrValue[1]=comboBoxPropertyName.SelectedIndex;
                        }
                        else
                        {
                            MessageBox.Show("Tag and Parameter Type mismatch!","Accept settings error");     
                        }
                    }

                    
                    if(labelTagType.Text=="Float")
                    {
                        if(labelTypeParametr.Text=="Numeric")
                        {
                            PrC.ExtraParametrValue[0]=ChainedN;
                            PrC.ExtraParametrValue[1]=comboBoxPropertyName.SelectedIndex;
                        }
                        else
                        {
                            MessageBox.Show("Tag and Parameter Type mismatch!","Accept settings error");     
                        }
                    }

                    if(labelTagType.Text=="String")
                    {
                        if(labelTypeParametr.Text=="String")
                        {
                            PrC.ExtraParametrValue[0]=ChainedN;
                            PrC.ExtraParametrValue[1]=comboBoxPropertyName.SelectedIndex;
                        }
                        else
                        {
                            MessageBox.Show("Tag and Parameter Type mismatch!","Accept settings error");     
                        }
                    }
                    // After a mismatch the chain goes back to the stored object.
                    UpdateChainedDashObjPropertyChanger();
                    // Saved even after a type mismatch. The item text is read back by
                    // GetPropertiesPropertyChanger, which recognizes only "false" and "true".
                    PrC.ExtraParametrValue[2]=comboBoxEnabled.SelectedItem.ToString();
                }
                catch 
                {
                    MessageBox.Show("Selected parametrs is wrong!","Accept settings error");     
                }
                ShowComponentParametrs();
                ActionNew();
                labelReady.Text="Component <Property Changer> property changed";
            }
            else
            {
                MessageBox.Show("Tag not selected!","Accept settings error");     
            }
        }


         
        /// <summary>
        /// Unlinks every property changer whose chained object is the selected one, compared by
        /// reference: it gets a new blank DashObj, its stored index and property become 0, and it
        /// is disabled. Because it reads DashObjList[DashObjSelectedInd], the selected object must
        /// still be in the list when this runs.
        /// </summary>
        private void DeleteChainedDashObjPropertyChanger()
        {
            foreach(DashObj DDObj in DashObjList)
            {
                if(DDObj.TypeObject==TypeObjectEn.PropertyChanger)
                {
                    PropertyChanger PC=(PropertyChanger)DDObj;
                    if(PC.DashObjChained==DashObjList[DashObjSelectedInd])
                    {
                        PC.DashObjChained=new DashObj();
                        PC.ExtraParametrValue[0]=0;
                        PC.ExtraParametrValue[1]=0;
                        PC.ExtraParametrValue[2]="false";
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds each property changer's reference from its stored index ExtraParametrValue[0],
        /// matched as text against every object's ObjectIndex. With no match the reference stays as
        /// it is, and with several matches the last in the list wins.
        /// </summary>
        private void UpdateChainedDashObjPropertyChanger()
        {
            foreach(DashObj DDObj in DashObjList)
            {
                if(DDObj.TypeObject==TypeObjectEn.PropertyChanger)
                {
                    PropertyChanger PC=(PropertyChanger)DDObj;
                    foreach(DashObj DDDObj in DashObjList)
                    {
                        if(PC.ExtraParametrValue[0].ToString()==DDDObj.ObjectIndex.ToString())
                        {
                            
                             PC.DashObjChained=DDDObj;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and may be null; base.Dispose runs in
            // either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
