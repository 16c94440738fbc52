/*
 * Drives the device, chained-tag, component and undo parts of the editor window. Devices live in
 * DeviceList and each is shown as a picture-and-label row. DeviceSelectedInd ties the selected row
 * to the property editors and to the chained-tag grid, whose rows mirror the selected device's
 * DeviceVarList by position. Chained tags are picked from a tree built from TagGroupList, and node
 * positions are mapped back to tag IDs. Edits that change the project end in ActionNew, which
 * saves a snapshot into ProjectBuffer; ActionN counts the snapshots up to the current one, and
 * Undo and Redo reload snapshot ActionN-1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace DashSett
  {
	public partial class EditorForm : Form
	  {
		/// <summary>
		/// Rebuilds the device list from scratch. Row i holds the picture and label of
		/// DeviceList[i], and DeviceLabelList gets the labels in the same order, which
		/// DeviceLabel_MouseClick uses to turn a clicked label back into a device index. The row
		/// matching DeviceSelectedInd is highlighted and its properties are loaded. With an empty
		/// DeviceList no row is made, so ShowDeviceProperties is not reached.
		/// </summary>
		public void DeviceLabelUpdate(){
			tableLayoutPanelDevices.Controls.Clear();
			DeviceLabelList.Clear();
			for(int i=0;i<DeviceList.Count;i++){
				PictureBox deviceVarPB=new PictureBox();
				deviceVarPB.Image=DeviceImage;
				deviceVarPB.Size = new System.Drawing.Size(60, 60);
				deviceVarPB.SizeMode = PictureBoxSizeMode.StretchImage;
				Label devLabel=new Label();
				devLabel.Dock=DockStyle.Fill;
				 devLabel.Text=DeviceList[i].DeviceName;
				 devLabel.Font = new Font("Century Gothic", 10, FontStyle.Bold);
				 devLabel.Cursor = Cursors.Hand;
				 tableLayoutPanelDevices.Controls.Add(deviceVarPB,0,i);
				 tableLayoutPanelDevices.Controls.Add(devLabel,1,i);
				 DeviceLabelList.Add(devLabel);
				 devLabel.MouseClick+=new MouseEventHandler(DeviceLabel_MouseClick);
				   {
				   	if(DeviceSelectedInd==i){
				   		devLabel.BackColor=Color.LightSkyBlue;
				   		ShowDeviceProperties();
				   	}
				   }
			 }
		}
		/// <summary>
		/// The label's position in DeviceLabelList is the device index, because DeviceLabelUpdate
		/// adds labels in DeviceList order. All labels are reset before the clicked one is
		/// coloured, so only one stays highlighted.
		/// </summary>
		private void DeviceLabel_MouseClick(object sender,MouseEventArgs e){
			Label label = (Label)sender;
			DeviceSelectedInd=DeviceLabelList.IndexOf(label);
			DeviceSelectOff();
			label.BackColor=Color.LightSkyBlue;
			ShowDeviceProperties();
		}
		private void DeviceSelectOff(){
			
			foreach (Label ltemp in DeviceLabelList){
					ltemp.BackColor = MainBackColor;
				}
		}
		/// <summary>
		/// Appends a default IODevice and redraws the list. DeviceSelectedInd is not moved, so the
		/// previous selection stays shown. ActionNew records the change for Undo.
		/// </summary>
		private void NewDevice(){
			DeviceIndex++;
			IODevice newIOdevice=new IODevice();
			DeviceList.Add(newIOdevice);
			DeviceLabelUpdate();
			ActionNew();
			labelReady.Text="New Device created";
		}
		/// <summary>
		/// Returns at once when there are no devices, and asks before removing the selected one; on
		/// No nothing changes. DeviceIndex goes down by one, matching the increment in NewDevice.
		/// </summary>
		private void DeleteDevice(){
			if(DeviceList.Count==0){return;}
			DialogResult result=MessageBox.Show("Do you want to delete <"+ DeviceList[DeviceSelectedInd].DeviceName+"> ","Deleting device",MessageBoxButtons.YesNo);
			if(result == DialogResult.Yes){
				DeviceList.RemoveAt(DeviceSelectedInd);
				DeviceIndex--;
				// When the last device in the list goes, the one before it is selected; when none
				// is left, the device buttons are off again as before any device was made.
				if(DeviceSelectedInd==DeviceList.Count && DeviceSelectedInd>0){DeviceSelectedInd--;}
				if(DeviceList.Count==0){buttonAcceptDeviceProp.Enabled=buttonAddChainedTag.Enabled=buttonEditChainedTag.Enabled=buttonDeleteChainTag.Enabled=false;}
				// Redrawing after the selection index is adjusted lets DeviceLabelUpdate highlight
				// and load the newly selected device.
				DeviceLabelUpdate();
				ActionNew();
				labelReady.Text="Device deleted";
			}
		}
		
		/// <summary>
		/// Copies every field of DeviceList[DeviceSelectedInd] into the editors, so it needs a
		/// valid DeviceSelectedInd. The protocol enum value is used directly as the combo box
		/// index. PullOnePack maps to index 1 for true and 0 for false, the same mapping that
		/// AcceptDeviceProperties reads back.
		/// </summary>
		private void ShowDeviceProperties(){
			textBoxDeviceName.Text=DeviceList[DeviceSelectedInd].DeviceName;
		 	comboBoxProtocolType.SelectedIndex=(int)DeviceList[DeviceSelectedInd].ProtocolType;
		 	textBoxDeviceAddress.Text=DeviceList[DeviceSelectedInd].DeviceAddress;
		 	textBoxPullInterval.Text=DeviceList[DeviceSelectedInd].PullInterval.ToString();
		 	textBoxStartAddress.Text=DeviceList[DeviceSelectedInd].StartAddress.ToString();
		 	comboBoxComPortRTU.Text=DeviceList[DeviceSelectedInd].DeviceComPort;
		 	textBoxBaudrateRTU.Text=DeviceList[DeviceSelectedInd].Baudrate.ToString();
		 	textBoxRegisters.Text=DeviceList[DeviceSelectedInd].NumOfRegisters.ToString();
		 	comboBoxModbusCommand.Text=DeviceList[DeviceSelectedInd].Command;
		 	ShowChainedTags();
		 	buttonAddChainedTag.Enabled=true;
		 	buttonAcceptDeviceProp.Enabled=true;
		 	if(DeviceList[DeviceSelectedInd].PullOnePack){
		 		comboBoxPullOnePack.SelectedIndex=1;
		 	}else{
		 		comboBoxPullOnePack.SelectedIndex=0;
		 	}
		 	
		 	// Edit and Delete need at least one chained tag; this overrides the Edit enabling done
		 	// inside ShowChainedTags.
		 	if(DeviceList[DeviceSelectedInd].DeviceVarList.Count>0){
		 		buttonEditChainedTag.Enabled=true;
		 		buttonDeleteChainTag.Enabled=true;
		 	}else{
		 		buttonEditChainedTag.Enabled=false;
		 		buttonDeleteChainTag.Enabled=false;
		 	}
		}
		

		/// <summary>
		/// Redraws the grid with one row per DeviceVar in list order, so grid row n shows
		/// DeviceVarList[n]; DeleteChainedTag depends on this.
		/// </summary>
		private void ShowChainedTags(){
		 	dataGridViewChainedTags.Rows.Clear();
		 	foreach(DeviceVar devVar in DeviceList[DeviceSelectedInd].DeviceVarList){
		 		ShowChainedTagPropertyInTable(DeviceList[DeviceSelectedInd].DeviceVarList.IndexOf(devVar));
		 		buttonEditChainedTag.Enabled=true;
		 	}
		 }
		private void dataGridViewChainedTags_CellEndEdit(object sender, DataGridViewCellEventArgs e){
		}
		private void AcceptDeviceProperties(){
			// Text that is not a number is refused with a message before any field is changed.
			try{int.Parse(textBoxPullInterval.Text);ushort.Parse(textBoxStartAddress.Text);int.Parse(textBoxBaudrateRTU.Text);ushort.Parse(textBoxRegisters.Text);}
			catch{MessageBox.Show("Entered value is not a number!","Device properties error");return;}
			DeviceList[DeviceSelectedInd].DeviceName=textBoxDeviceName.Text;
			// Only indices 0 and 1 are mapped; any other selection leaves the stored protocol
			// unchanged.
			if(comboBoxProtocolType.SelectedIndex==0){DeviceList[DeviceSelectedInd].ProtocolType=PROTOCOLTYPE.MODBUSRTU;}
			if(comboBoxProtocolType.SelectedIndex==1){DeviceList[DeviceSelectedInd].ProtocolType=PROTOCOLTYPE.MODBUSTCP;}
			DeviceList[DeviceSelectedInd].DeviceAddress=textBoxDeviceAddress.Text;
			DeviceList[DeviceSelectedInd].PullInterval=int.Parse(textBoxPullInterval.Text);
			DeviceList[DeviceSelectedInd].StartAddress=ushort.Parse(textBoxStartAddress.Text);
			DeviceList[DeviceSelectedInd].DeviceComPort=comboBoxComPortRTU.Text;
			DeviceList[DeviceSelectedInd].Baudrate=int.Parse(textBoxBaudrateRTU.Text);
			
			if(comboBoxPullOnePack.SelectedIndex==0){DeviceList[DeviceSelectedInd].PullOnePack=false;}
			if(comboBoxPullOnePack.SelectedIndex==1){DeviceList[DeviceSelectedInd].PullOnePack=true;}
			
			DeviceList[DeviceSelectedInd].NumOfRegisters=ushort.Parse(textBoxRegisters.Text);
			DeviceList[DeviceSelectedInd].Command=comboBoxModbusCommand.Text;
			
			// The list is redrawn because the device name shown in its label may have changed.
			DeviceLabelUpdate();
			ActionNew();
			labelReady.Text="Devices properties changed";
		}
		
		private void AddChainedTag(){
			// 65535 is the "no tag chosen" value from GetChainedTagID, so nothing is added or
			// applied until a tag node is picked in the tree and the register number is a number.
			int regN;
			if(GetChainedTagID()!=65535 && int.TryParse(textBoxRegN.Text,out regN)){
				// Slot 0 holds the tag ID and slot 1 the register number. Slots 3 to 5 hold the IO
				// type, represent type and byte order, and slots 6 to 9 hold the raw and tag
				// min/max limits, kept as entered text without parsing.
				DeviceVar newDevVar=new DeviceVar();
				newDevVar.ParametrValue[0]=GetChainedTagID();
				newDevVar.ParametrValue[1]=regN;
				newDevVar.ParametrValue[3]=comboBoxIOType.SelectedItem.ToString();
				newDevVar.ParametrValue[4]=comboBoxRepresentType.SelectedItem.ToString();
				newDevVar.ParametrValue[5]=comboBoxMSBLSB.SelectedItem.ToString();
				newDevVar.ParametrValue[6]=textBoxMinValue.Text;
				newDevVar.ParametrValue[7]=textBoxMaxValue.Text;
				newDevVar.ParametrValue[8]=textBoxMinTagValue.Text;
				newDevVar.ParametrValue[9]=textBoxMaxTagValue.Text;
				// The button text set by ShowDeviceUnitProperty picks the mode. "Add" appends the
				// tag and draws only its new row. "Apply" replaces the entry at
				// DeviceVarSelectedInd and redraws the whole grid, since the changed row is not at
				// the end.
				if(buttonAddChainedT.Text=="Add"){
					DeviceList[DeviceSelectedInd].DeviceVarList.Add(newDevVar);
					ShowChainedTagPropertyInTable(DeviceList[DeviceSelectedInd].DeviceVarList.IndexOf(newDevVar));
				}
				if(buttonAddChainedT.Text=="Apply"){
					DeviceList[DeviceSelectedInd].DeviceVarList[DeviceVarSelectedInd]=newDevVar;
					ShowChainedTags();
				}
				ActionNew();
				labelReady.Text="Chained Tag property changed";
			}else{
				MessageBox.Show("Wrong entered data or Tag was not selected!");
			}
		}
		/// <summary>
		/// Adds one grid row for DeviceVarList[ChainedTagN] of the selected device. The tag name
		/// and type are looked up by parsing the text of slot 0. The columns take slot 4 before
		/// slot 3, so the represent type is shown ahead of the IO type.
		/// </summary>
		private void ShowChainedTagPropertyInTable(int ChainedTagN){
			dataGridViewChainedTags.Rows.Add(DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[0],	 									 	GetTagName(int.Parse(DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[0].ToString())),
								 					 	GetTagType(int.Parse(DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[0].ToString())),
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[1],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[4],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[3],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[5],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[6],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[7],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[8],
									 					DeviceList[DeviceSelectedInd].DeviceVarList[ChainedTagN].ParametrValue[9]);
		}
		
		/// <summary>
		/// Builds a two-level tree with one node per tag group up to TagGroupIndex and one child
		/// per tag up to that group's TagIndex, labelled with TagParametrValue[1] and the tag type.
		/// Node positions equal list indices, and GetChainedTagID, the double-click handler and
		/// ShowDeviceUnitProperty rely on this to map between nodes and tags.
		/// </summary>
		private void ShowTagsForChain(){
			treeViewChainedTag.Nodes.Clear();
			for(int i=0;i<TagGroupIndex;i++){
				treeViewChainedTag.Nodes.Add("TagGroup",TagGroupList[i].TagGroupName);
				for(int j=0;j<TagGroupList[i].TagIndex;j++){
					treeViewChainedTag.Nodes[i].Nodes.Add("Tag",TagGroupList[i].TagList[j].TagParametrValue[1].ToString()+" ["+TagGroupList[i].TagList[j].TypeTag+"]" );
				}
			}
		}
		
		/// <summary>
		/// Shows the name of a double-clicked tag; group nodes have no parent and are ignored.
		/// Errors such as having no selected node are swallowed, and the name box is left as it
		/// was.
		/// </summary>
		private void treeViewChainedTag_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e){
			try{
				if(treeViewChainedTag.SelectedNode.Parent!=null){
					int tg_n=treeViewChainedTag.SelectedNode.Parent.Index;
					int t_n=treeViewChainedTag.SelectedNode.Index;
					textBoxTGname.Text=TagGroupList[tg_n].TagList[t_n].TagParametrValue[1].ToString();
				}
			}catch{
			}
		}
		/// <summary>
		/// Returns the tag ID (TagParametrValue[0]) of the selected tag node. It returns 65535 when
		/// a group node or nothing is selected, or when any lookup or parse fails.
		/// </summary>
		private int GetChainedTagID(){
			int tgID=65535;
			try{
				if(treeViewChainedTag.SelectedNode.Parent!=null){
					int tgA=treeViewChainedTag.SelectedNode.Parent.Index;
					int tA=treeViewChainedTag.SelectedNode.Index;
					tgID=int.Parse(TagGroupList[tgA].TagList[tA].TagParametrValue[0].ToString());
				}
			}catch{
			}
			return tgID;
		}
		/// <summary>
		/// Prepares the chained-tag panel. Mode "New" loads defaults for adding; any other mode is
		/// a DeviceVarList index as text, and that entry is loaded for editing. The tree is rebuilt
		/// first because the edit branch selects a node in it by index.
		/// </summary>
		private void ShowDeviceUnitProperty(string mode){
			ShowTagsForChain();
			
			if(mode=="New"){
			textBoxRegN.Text="0";
			comboBoxIOType.SelectedIndex=0;
			comboBoxRepresentType.SelectedIndex=0;
			// The byte order and limits are set after the represent type, so these defaults stand
			// even if a change handler on the represent type combo box has rewritten them.
			comboBoxMSBLSB.SelectedIndex=0;
			textBoxMinValue.Text="0";
			textBoxMaxValue.Text="65535";
			textBoxMinTagValue.Text="0";
			textBoxMaxTagValue.Text="100";
			textBoxTGname.Text="<None>";
			labelNamePanelUnitProp.Text="Add chained Tag";
			buttonAddChainedT.Text="Add";
			}else{
			
			// int.Parse throws if mode is neither "New" nor a number.
			int DevVarInd=int.Parse(mode);
			int tagID=int.Parse(DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[0].ToString());
			textBoxRegN.Text=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[1].ToString();
			 comboBoxIOType.SelectedItem=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[3].ToString();
			 // The represent type is set before the byte order and limits. When its change handler
			 // runs, it refills the byte-order list and resets the limits, so the stored values
			 // must be written afterwards to survive and to find their item in the refilled list.
			 comboBoxRepresentType.SelectedItem=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[4].ToString();
			 comboBoxMSBLSB.SelectedItem=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[5].ToString();
			 textBoxMinValue.Text=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[6].ToString();
			 textBoxMaxValue.Text=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[7].ToString();
			 textBoxMinTagValue.Text=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[8].ToString();
			 textBoxMaxTagValue.Text=DeviceList[DeviceSelectedInd].DeviceVarList[DevVarInd].ParametrValue[9].ToString();
			 textBoxTGname.Text=GetTagName(tagID);
			 
			 //get index of TagGroup and Tag from ID Tag 
			int tg_a=0;
			int t_a=0;
			// Finds the stored tag's node so that it can be selected, which makes GetChainedTagID
			// return that tag when Apply is pressed without a new pick. If no tag carries the ID,
			// tg_a and t_a stay 0 and the first tag of the first group is selected.
			for(int i=0;i<TagGroupIndex;i++){
				 for(int j=0;j<TagGroupList[i].TagIndex;j++){
			 		if(TagGroupList[i].TagList[j].TagParametrValue[0].ToString()==tagID.ToString()){
			 			tg_a=i;
			 			t_a=j;
			 			break;
			 		}
			 	}
			}
			//open selected Tag for change mode
			treeViewChainedTag.SelectedNode = treeViewChainedTag.Nodes[tg_a].Nodes[t_a];
			labelNamePanelUnitProp.Text="Chained Tag Property";
			buttonAddChainedT.Text="Apply";
			}
		}
		
		/// <summary>
		/// Resets the raw limits to the span of the chosen representation and fills the byte-order
		/// choices to match its width. Cases 0 and 1 offer two orders and cases 3 to 5 offer four,
		/// each defaulting to item 1 (B:A or D:C:B:A). Case 2, a 0..1 range, only disables the
		/// byte-order box and keeps its old items and selection, which AddChainedTag still stores.
		/// An index outside 0..5 changes nothing.
		/// </summary>
		private void comboBoxRepresentType_SelectedIndexChanged(object sender, EventArgs e){
			switch(comboBoxRepresentType.SelectedIndex){
				case 0: textBoxMinValue.Text="0";
						textBoxMaxValue.Text="65535";
						comboBoxMSBLSB.Items.Clear();
						comboBoxMSBLSB.Items.Add("A:B");
						comboBoxMSBLSB.Items.Add("B:A");
						comboBoxMSBLSB.SelectedIndex=1;
						comboBoxMSBLSB.Enabled=true;
				break;
				case 1: textBoxMinValue.Text="-32768";
						textBoxMaxValue.Text="32767";
						comboBoxMSBLSB.Items.Clear();
						comboBoxMSBLSB.Items.Add("A:B");
						comboBoxMSBLSB.Items.Add("B:A");
						comboBoxMSBLSB.SelectedIndex=1;
						comboBoxMSBLSB.Enabled=true;
				break;
				case 2: textBoxMinValue.Text="0";
						textBoxMaxValue.Text="1";
						comboBoxMSBLSB.Enabled=false;
				break;
				case 3: textBoxMinValue.Text="0";
						textBoxMaxValue.Text="4294967295";
						comboBoxMSBLSB.Items.Clear();
						comboBoxMSBLSB.Items.Add("A:B:C:D");
						comboBoxMSBLSB.Items.Add("D:C:B:A");
						comboBoxMSBLSB.Items.Add("B:A:D:C");
						comboBoxMSBLSB.Items.Add("C:D:A:B");
						comboBoxMSBLSB.SelectedIndex=1;
						comboBoxMSBLSB.Enabled=true;
				break;
				case 4: textBoxMinValue.Text="-2147483648";
						textBoxMaxValue.Text="2147483647";
						comboBoxMSBLSB.Items.Clear();
						comboBoxMSBLSB.Items.Add("A:B:C:D");
						comboBoxMSBLSB.Items.Add("D:C:B:A");
						comboBoxMSBLSB.Items.Add("B:A:D:C");
						comboBoxMSBLSB.Items.Add("C:D:A:B");
						comboBoxMSBLSB.SelectedIndex=1;
						comboBoxMSBLSB.Enabled=true;
				break;
				// The float limits are display text with a comma decimal; they are stored as text
				// and are not parsed here.
				case 5: textBoxMinValue.Text="1,2*10^(−38)";
						textBoxMaxValue.Text="3,4*10^(38)";
						comboBoxMSBLSB.Items.Clear();
						comboBoxMSBLSB.Items.Add("A:B:C:D");
						comboBoxMSBLSB.Items.Add("D:C:B:A");
						comboBoxMSBLSB.Items.Add("B:A:D:C");
						comboBoxMSBLSB.Items.Add("C:D:A:B");
						comboBoxMSBLSB.SelectedIndex=1;
						comboBoxMSBLSB.Enabled=true;
				break;
			}
		}
		/// <summary>
		/// Copies the raw limits to the tag limits so that both ranges match, for example 0..65535
		/// on both sides.
		/// </summary>
		void LimitsUnitEqualLimitTag(){
			textBoxMinTagValue.Text=textBoxMinValue.Text;
			textBoxMaxTagValue.Text=textBoxMaxValue.Text;
		}
		
		/// <summary>
		/// Removes each selected grid row together with the DeviceVar at the same index, which
		/// works because ShowChainedTags draws the grid in list order. Each pair goes in one step,
		/// so the remaining rows and list entries shift together and stay aligned. count is taken
		/// before the loop so that an undo snapshot is made only when something was selected.
		/// </summary>
		void DeleteChainedTag(){
			int count=dataGridViewChainedTags.SelectedRows.Count;
			
			foreach (DataGridViewRow row in this.dataGridViewChainedTags.SelectedRows)
			{	
				for(int i=0;i<DeviceList[DeviceSelectedInd].DeviceVarList.Count;i++){
					if(i==dataGridViewChainedTags.Rows.IndexOf(row)){
						DeviceList[DeviceSelectedInd].DeviceVarList.RemoveAt(i);
						break;
					}
				}
				this.dataGridViewChainedTags.Rows.RemoveAt(row.Index);
				dataGridViewChainedTags.ClearSelection();
				
			}
			
			if(count>0){
				// As in ShowDeviceProperties, Edit and Delete stay enabled only while chained tags
				// are left; Edit with no row would have nothing to open.
				buttonEditChainedTag.Enabled=buttonDeleteChainTag.Enabled=DeviceList[DeviceSelectedInd].DeviceVarList.Count>0;
				ActionNew();
				labelReady.Text="Chained tag deleted";
			}
		}
		/// <summary>
		/// Refills the COM port list with the port names the system reports. If none are found, a
		/// message is shown and the list ends up empty.
		/// </summary>
		void SerialScanRTU(){
			string[] ports = System.IO.Ports.SerialPort.GetPortNames();
			
			if (ports.Length == 0){
					MessageBox.Show("No ports found!","Scan error");
			}
			comboBoxComPortRTU.Items.Clear();
			foreach (string port in ports){
				comboBoxComPortRTU.Items.Add(port);
			}
		}
		
		
		/// <summary>
		/// Places LoadBar behind the other controls of the panel and starts it at 0; its Value is
		/// text.
		/// </summary>
		void ProcessPercentInit(){
			LoadBar.Value="0";
			splitContainer8.Panel2.Controls.Add(LoadBar);
			LoadBar.Dock=DockStyle.Fill;
			LoadBar.SendToBack();	
		}
		
		/// <summary>
		/// Starts a new timer on each call; its ticks drive ProcessPercentTimer_Tick, which
		/// disposes it at the end. The bar takes 20 ticks, so an Interval_ of 50 gives about one
		/// second.
		/// </summary>
		void UpdateProcessPercentValue(int Interval_){
			System.Windows.Forms.Timer ProcessPercentTimer = new System.Windows.Forms.Timer();
			ProcessPercentTimer.Enabled = true;
			ProcessPercentTimer.Interval =Interval_;
			ProcessPercentTimer.Tick +=new EventHandler(ProcessPercentTimer_Tick);
			ProcessPercentTimer.Start();
		}
		
		/// <summary>
		/// Each tick adds 5 to the shared ProcessPercent and redraws the bar. On exactly 100 it
		/// resets to 0, then stops and disposes the timer that ticked; starting from 0, that is the
		/// 20th tick.
		/// </summary>
		void ProcessPercentTimer_Tick(object sender, EventArgs e){
			System.Windows.Forms.Timer timer=(System.Windows.Forms.Timer)sender;
			ProcessPercent+=5;
			LoadBar.Value=ProcessPercent.ToString();
			LoadBar.Invalidate();
			if (ProcessPercent==100){
				ProcessPercent=0;
				LoadBar.Value=ProcessPercent.ToString();
				LoadBar.Invalidate();
				timer.Stop();
				timer.Dispose();
			}	
		}
		
		
		/// <summary>
		/// Keeps the mouse position labels current on each system tick.
		/// </summary>
		void timerSysTick_Tick(object sender, EventArgs e)
		{
			UpdateMousePositionLabels();
		}
		
		/// <summary>
		/// The strip menu items reuse the buttons' click handling through PerformClick.
		/// </summary>
		void OpenStripMenuClick(){
			buttonOpen.PerformClick();
		}
		
		void SaveStripMenuClick(){
			buttonSave.PerformClick();
		}
		
		void SaveAsStripMenuClick(){
			buttonSaveAs.PerformClick();
		}
		
		/// <summary>
		/// Undo and Redo run only when their button is enabled. The Update calls then repaint the
		/// listed panels and the tab control straight away.
		/// </summary>
		void UndoStripMenuClick(){
			if(buttonUndo.Enabled){
				buttonUndo.PerformClick();
				panelScreenSelector.Update();
				panelObjectProperty.Update();
				panelFaceplateProperty.Update();
				panelSelectTag.Update();
				tabControl.Update();
			}
		}
		void RedoStripMenuClick(){
			if(buttonRedo.Enabled){
				buttonRedo.PerformClick();
				panelScreenSelector.Update();
				panelObjectProperty.Update();
				panelFaceplateProperty.Update();
				panelSelectTag.Update();
				tabControl.Update();
			}
		}
		void CopyStripMenuClick(){
			// The Copy button stays enabled after a delete, undo or screen change, so the copy also
			// needs an object that is still selected.
			DashObj selectedObj=DashObjList.Find(dobj => dobj.ObjectSelected);
			if(tabControl.SelectedTab==ScreenEditPage && buttonCopy.Enabled && selectedObj!=null){
				DashObjSelectedInd=DashObjList.IndexOf(selectedObj);
				
				// The list position is needed only to read the location. DashObjSelectedInd then
				// holds the object's ObjectIndex, which is what DashObjCopy works from, and Paste
				// is enabled once something has been copied.
				CursorBorderStartBorder=DashObjList[DashObjSelectedInd].Location;
				DashObjSelectPoint=DashObjList[DashObjSelectedInd].Location;
				DashObjSelectedInd=DashObjList[DashObjSelectedInd].ObjectIndex;
				DashObjCopy();
				buttonPaste.Enabled=true;
			}
		}
		/// <summary>
		/// Paste works only on the screen edit page; inCentre is passed through to DashObjPaste.
		/// </summary>
		void PasteStripMenuClick(bool inCentre){
			if(tabControl.SelectedTab==ScreenEditPage){
				DashObjPaste(inCentre);
			}
		}
		void DeleteStripMenuClick(){
			if(tabControl.SelectedTab==ScreenEditPage){
				// Only a selected object is deleted; with none selected nothing happens.
				foreach (DashObj dobj in DashObjList){
					if(dobj.ObjectSelected){
						DashObjSelectedInd=DashObjList.IndexOf(dobj);
						DashObjDelete();
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Steps back one snapshot: ActionN drops by one and snapshot ActionN-1 is loaded, so
		/// ActionN 4 becomes 3 and index 2 is loaded. Undo turns off at ActionN 1 because snapshot
		/// 0 is the earliest state.
		/// </summary>
		void ActionUndo(){
			ActionN--;
		 	buttonRedo.Enabled=true;
		 	if(ActionN==1){
		 		buttonUndo.Enabled=false;
		 		
		 	}
		 	string AppPath=Application.StartupPath;
		 	LoadSerializator(AppPath+"\\Temp\\tmp.bat",true,ActionN-1);
		 	labelProcess.Text="Action["+ActionN.ToString()+"]:";
		 	labelReady.Text="Undo";
		}
		/// <summary>
		/// Steps forward one snapshot, loading index ActionN-1 after the increment. Redo turns off
		/// once ActionN equals the snapshot count, which means the newest snapshot is loaded.
		/// </summary>
		void ActionRedo(){
			ActionN++;
			string AppPath=Application.StartupPath;
		 	LoadSerializator(AppPath+"\\Temp\\tmp.bat",true,ActionN-1);
		 	buttonUndo.Enabled=true;
		 	if(ActionN==ProjectBuffer.ProjectSerializedList.Count){
		 		buttonRedo.Enabled=false;
		 	}
		 	labelProcess.Text="Action["+ActionN.ToString()+"]:";
		 	labelReady.Text="Redo";
		}
		
		/// <summary>
		/// Records a new undoable step. Snapshots after the current one are dropped first, so the
		/// redo history is lost, then the state is saved and ActionN moves on. For example, 5
		/// snapshots with ActionN 3 after two undos become 3 snapshots, the save adds a fourth, and
		/// ActionN becomes 4. ActionCounter is set before the save, and Redo is turned off because
		/// nothing lies ahead.
		/// </summary>
		public void  ActionNew(){
		 	BufferCheckOrRewrite();
		 	ProjectBuffer.ActionCounter=ActionN;
		 	string AppPath=Application.StartupPath;
		 	SaveSerializator(AppPath+"\\Temp\\tmp.bat",true);
		 	ActionN++;
		 	buttonUndo.Enabled=true;
		 	buttonRedo.Enabled=false;
		 	buttonSave.Enabled=true;
		 	labelProcess.Text="Action["+ActionN.ToString()+"]:";
		}
		/// <summary>
		/// Trims the snapshot list to ActionN entries, removing from the end so that each index
		/// removed is still valid; Count 5 with ActionN 3 removes index 4 and then index 3. Nothing
		/// happens when the list has ActionN entries or fewer.
		/// </summary>
		void BufferCheckOrRewrite(){
			if(ProjectBuffer.ProjectSerializedList.Count>ActionN){
				int Count=ProjectBuffer.ProjectSerializedList.Count;
				int N_for_del=Count-ActionN;
				
				for(int i=0;i<N_for_del;i++){
					ProjectBuffer.ProjectSerializedList.RemoveAt(Count-i-1);
				}
			}

		}
		
		/// <summary>
		/// Resets the undo history to the current state alone, as snapshot 0 with ActionN 1, the
		/// same start the editor makes on loading, so Undo can return to it.
		/// </summary>
		void ActionBufferClear(){
			ProjectBuffer.ProjectSerializedList.Clear();
			SaveSerializator(Application.StartupPath+"\\Temp\\tmp.bat",true);
			ActionN=1;
			buttonUndo.Enabled=false;
		 	buttonRedo.Enabled=false;
		}
		/// <summary>
		/// Moves one step along the scale list and stops at its last item; Scale_DOWN stops at the
		/// first.
		/// </summary>
		void Scale_UP(){
			if(comboBoxScreenScale.SelectedIndex!=comboBoxScreenScale.Items.Count-1){
					comboBoxScreenScale.SelectedIndex+=1;
			}
		}
		void Scale_DOWN(){
			if(comboBoxScreenScale.SelectedIndex!=0){
					comboBoxScreenScale.SelectedIndex-=1;
			}
		}
		/// <summary>
		/// Opens project settings as a non-modal window at the editor's top-left corner and hands
		/// it this form.
		/// </summary>
		void openProjectSettings(){
			Form form =new ProjectSettings(this);
			form.Left=this.Left;
			form.Top=this.Top;
			form.Show();
		}
		
		//Component
		public void ComponentLabelUpdate(){
			tableLayoutPanelComponents.Controls.Clear();
			int j=0;
			ComponentPBList.Clear();
			foreach (DashObj dobj in DashObjList){
				if(dobj.TypeObject == TypeObjectEn.AlarmSound
				  || dobj.TypeObject == TypeObjectEn.DataLoggerCSV
				  || dobj.TypeObject == TypeObjectEn.PropertyChanger){
					PictureBox pb=new PictureBox();
					pb.Name=dobj.ObjectIndex.ToString();
					if(dobj.TypeObject==TypeObjectEn.AlarmSound){
						pb.Image=Image.FromFile("Images/Icons/alarm_sound_icon.png");	
					}
					if(dobj.TypeObject==TypeObjectEn.DataLoggerCSV){
						pb.Image=Image.FromFile("Images/Icons/dataloggercsv_icon.png");	
					}
					if(dobj.TypeObject==TypeObjectEn.PropertyChanger){
						pb.Image=Image.FromFile("Images/Icons/propertychanger_icon.png");	
					}
					pb.Size = new System.Drawing.Size(50, 50);
					pb.SizeMode = PictureBoxSizeMode.StretchImage;
					pb.Cursor=Cursors.Hand;
					pb.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
					pb.MouseClick+=new MouseEventHandler(Component__MouseClick);
					ComponentPBList.Add(pb);
					tableLayoutPanelComponents.Controls.Add(pb,0,j);
					
					Label lab=new Label();
					lab.Dock=DockStyle.Fill;
					lab.Text=dobj.ParametrValue[4].ToString();
					lab.Font = new Font("Century Gothic", 10.0f, FontStyle.Bold);
					lab.Cursor=Cursors.Hand;
					lab.Dock = System.Windows.Forms.DockStyle.Fill;
					tableLayoutPanelComponents.Controls.Add(lab,1,j);
					
					j++;
				}
			}
		}
		
		/// <summary>
		/// Selects the clicked component. The ObjectIndex held in the picture's Name is used
		/// directly as the DashObjList index, so the two must agree. A new context menu is built on
		/// each click, with the type's own command followed by copy and delete, and the item
		/// handler is attached to that new menu.
		/// </summary>
		void Component__MouseClick(object sender, System.Windows.Forms.MouseEventArgs e){
			PictureBox pb=(PictureBox)sender;
			DashObjSelectedInd=int.Parse(pb.Name);
			ContextMenuStrip contextMenuStripComponent = new ContextMenuStrip();
			if(DashObjList[DashObjSelectedInd].TypeObject==TypeObjectEn.AlarmSound){
				contextMenuStripComponent = ContextMenuWith(	new ToolStripMenuItem[] {ChangeSoundMenuItem,
																				    copyMenuItem,
																				    deleteMenuItem});
			}
			if(DashObjList[DashObjSelectedInd].TypeObject==TypeObjectEn.DataLoggerCSV){
				contextMenuStripComponent = ContextMenuWith(	new ToolStripMenuItem[] {ChangeFolderCSVMenuItem,
																				    copyMenuItem,
																				    deleteMenuItem});
			}
			if(DashObjList[DashObjSelectedInd].TypeObject==TypeObjectEn.PropertyChanger){
				contextMenuStripComponent = ContextMenuWith(	new ToolStripMenuItem[] {OpenSettingsPropertyChangerMenuItem,
																				    copyMenuItem,
																				    deleteMenuItem});
			}
			pb.ContextMenuStrip=contextMenuStripComponent;
			pb.ContextMenuStrip.ItemClicked+=new ToolStripItemClickedEventHandler(contextMenuStripComponent_ItemClicked);
			ShowComponentParametrs();
			
			
			// The tag panel is shown only for objects that use a tag.
			if(DashObjList[DashObjSelectedInd].TagUses ){
				panelSelectTag.Visible=true;
				ShowTagProperty();
			}else{
				panelSelectTag.Visible=false;
			}
			
			
			// After the selection border is cleared, the clicked component is marked selected and
			// highlighted, and every other listed component is cleared. Objects not in
			// ComponentPBList are not touched by this loop.
			DisposeSelectBorder();
			DashObjList[DashObjSelectedInd].ObjectSelected=true;
			foreach(PictureBox pbtemp in ComponentPBList){
				if(DashObjSelectedInd==int.Parse(pbtemp.Name)){
					pbtemp.BackColor=Color.LightSkyBlue;
					DashObjList[DashObjSelectedInd].ObjectSelected=true;
				}else{
					pbtemp.BackColor = MainBackColor;
					DashObjList[int.Parse(pbtemp.Name)].ObjectSelected=false;
				}
			}
		}
		/// <summary>
		/// Fills the settings grid. Row 0 shows parameter 4, and extra parameter i goes on row i+1,
		/// which is why a Bool parameter's combo cell is placed at column 1, row i+1. That combo
		/// box gets a value only if the stored text is exactly "true" or "false". A final Tag row
		/// shows the linked tag's name, or "..." when the object uses a tag but none has been
		/// chosen.
		/// </summary>
		void ShowComponentParametrs(){
			dataGridViewSettings.Rows.Clear();
			dataGridViewSettings.Rows.Add(DashObjList[DashObjSelectedInd].ParametrName[4],DashObjList[DashObjSelectedInd].ParametrValue[4]);
			
			for(int i=0;i<DashObjList[DashObjSelectedInd].NumOfExtraParamtrs;i++){
				if(DashObjList[DashObjSelectedInd].TypeExtraParametr[i]==TypeParametrEn.Bool){
					dataGridViewSettings.Rows.Add(DashObjList[DashObjSelectedInd].ExtraParametrName[i]);
					DataGridViewComboBoxCell dgvcbc=new DataGridViewComboBoxCell();
					dgvcbc.FlatStyle=FlatStyle.Flat;
					
					dgvcbc.Items.Add("true");
					dgvcbc.Items.Add("false");
					if(DashObjList[DashObjSelectedInd].ExtraParametrValue[i].ToString()=="true"){
						dgvcbc.Value="true";
					}
					if(DashObjList[DashObjSelectedInd].ExtraParametrValue[i].ToString()=="false"){
						dgvcbc.Value="false";
					}
					dataGridViewSettings[1,i+1]=dgvcbc;
				}else{
					dataGridViewSettings.Rows.Add(DashObjList[DashObjSelectedInd].ExtraParametrName[i],DashObjList[DashObjSelectedInd].ExtraParametrValue[i]);
				}
			}
			if(DashObjList[DashObjSelectedInd].TagUses  && DashObjList[DashObjSelectedInd].TagSelected){
					//search tg n ; t n by tagid
					int tg_n=0;
					int t_n=0;
					// If no tag has the object's TagID, tg_n and t_n stay 0 and the name of the
					// first tag in the first group is shown.
					for(int i=0;i<TagGroupIndex;i++){
						for(int j=0;j<TagGroupList[i].TagIndex;j++){
							if(TagGroupList[i].TagList[j].TagParametrValue[0].ToString()==DashObjList[DashObjSelectedInd].TagID.ToString()){
								tg_n=i;
								t_n=j;
								break;
							}
						}
					}
					
					//search name by tg n and t n
					dataGridViewSettings.Rows.Add("Tag",TagGroupList[tg_n].TagList[t_n].TagParametrValue[1].ToString());
			 }
			if(DashObjList[DashObjSelectedInd].TagUses  && !DashObjList[DashObjSelectedInd].TagSelected){
				dataGridViewSettings.Rows.Add("Tag","...");
			}
		}
		
	}
}
