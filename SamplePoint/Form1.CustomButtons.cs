/*
 * Sets up the classification buttons on the sampling form and handles image zoom, cross marks,
 * random point placement and lightening. loadbuttons reads a Custom flag from the DATA row with
 * KEY 1. "T" makes loadCustom read a label and shortcut for buttons 1–30 from the rows keyed by
 * BtnKey; any other value makes loadDef install nine fixed labels. doLoadBTN parses a button text
 * file, writes each line into those rows, sets the flag to "T" and calls updateBtn, which shows
 * only the buttons whose label is not empty. The btn and ShortCut arrays, the shared reader dtr
 * and the db connection tie these steps together, and the handlers for buttons 9–30 save the
 * current point under the button's label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;

namespace SamplePoint{
public partial class Form1 : System.Windows.Forms.Form{
	//Custom Buttons	
	private void loadbuttons(){
      // The shared reader from the previous query is closed before dtr is reassigned to the result
      // of a new one.
      dtr.Close();
      string STR, MsgStr;



      try{
        // KEY may be a numeric or a text column, so the literal 1 is quoted only in text mode;
        // with KEY_is_STR true the query ends WHERE KEY ='1'.
        if (!KEY_is_STR){
          STR = "SELECT Custom FROM DATA WHERE KEY = 1";
        }else{
          STR = "SELECT Custom FROM DATA WHERE KEY ='" + 1 + "'";
        }
        dtr = db.GetRec(STR);
      }catch(Exception ex) {
          MsgStr = ex.ToString();
		// On a query failure the full exception text is shown, and no button labels or visibility
		// are changed.
		System.Windows.Forms.MessageBox.Show("Failed to Load Custom Buttons!!!\n\n" + MsgStr);
		dtr.Close();
		return;
      }
      try {
        // If Read throws, the user is told the database may be empty, and the method returns
        // without touching any button.
        dtr.Read();
       }catch{
		System.Windows.Forms.MessageBox.Show("Database MAY be empty, please check it.","ERROR");
		return;
	}




      try {
		// GetString throws when there is no current row or the value is DBNull, and both cases end
		// in this catch without loading any buttons.
		STR = dtr.GetString(dtr.GetOrdinal("Custom"));
       }catch(Exception ex) {
          MsgStr = ex.ToString();
		System.Windows.Forms.MessageBox.Show("Failed to Load Custom Buttons!!!\n\n" + MsgStr);
		dtr.Close();
		return;
	}


      // Only the exact string "T" selects the custom layout; "F", "t" or any other value falls
      // back to the defaults.
      if (STR.Equals("T")) {
         loadCustom ( );
       }else{
         loadDef ();
      }
	}

	/// <summary>
	/// Installs the fixed layout: nine labels in btn[1..9] shown on their buttons, buttons 10–30
	/// emptied and hidden, and one shortcut letter for each of the nine.
	/// </summary>
	private void loadDef(){

	          // The array is sized 31 so that indices 1..30 match button numbers and index 0 goes
	          // unused; every entry starts as '\0', which means no shortcut.
	          ShortCut = new Char[31];
	          btn[1] = "Grass";
	          btn[2] = "Forb";
	          btn[3] = "Shrub";
	          btn[4] = "Cactus";
	          btn[5] = "Litter";
	          btn[6] = "Soil";
	          btn[7] = "Rock";
	          btn[8] = "Unknow";
                    btn[9] = "Invasiv";

	          btnGrass.Text = btn[1];
	          btnGrass.Visible = true;
	          btnForb.Text = btn[2];
	          btnForb.Visible = true;
	          btnShrub.Text = btn[3];
	          btnShrub.Visible = true;
	          btnCactus.Text = btn[4];
	          btnCactus.Visible = true;
	          btnLitter.Text = btn[5];
	          btnLitter.Visible = true;
	          btnSoil.Text = btn[6];
	          btnSoil.Visible = true;
	          btnRock.Text = btn[7];
	          btnRock.Visible = true;
	          btnOther.Text = btn[8];
	          btnOther.Visible = true;
                    btn9.Text = btn[9];
	          btn9.Visible = true;


	          // Only the controls are cleared here, and btn[10..30] keep whatever an earlier
	          // custom load put in them.
	          btn10.Text = "";
	          btn10.Visible = false;
	          btn11.Text = "";
	          btn11.Visible = false;
	          btn12.Text = "";
	          btn12.Visible = false;
	          btn13.Text = "";
	          btn13.Visible = false;
	          btn14.Text = "";
	          btn14.Visible = false;
	          btn15.Text = "";
	          btn15.Visible = false;
	          btn16.Text = "";
	          btn16.Visible = false;
	          btn17.Text = "";
	          btn17.Visible = false;
	          btn18.Text = "";
	          btn18.Visible = false;
	          btn19.Text = "";
	          btn19.Visible = false;

	          btn20.Text = "";
	          btn20.Visible = false;
	          btn21.Text = "";
	          btn21.Visible = false;
	          btn22.Text = "";
	          btn22.Visible = false;
	          btn23.Text = "";
	          btn23.Visible = false;
	          btn24.Text = "";
	          btn24.Visible = false;
	          btn25.Text = "";
	          btn25.Visible = false;
	          btn26.Text = "";
	          btn26.Visible = false;
	          btn27.Text = "";
	          btn27.Visible = false;
	          btn28.Text = "";
	          btn28.Visible = false;
	          btn29.Text = "";
	          btn29.Visible = false;
	          btn30.Text = "";
	          btn30.Visible = false;

	          // The letters are all distinct: Soil holds 's', so Shrub uses 'h'.
	          ShortCut[1] = 'g';
	          ShortCut[2] = 'f';
	          ShortCut[3] = 'h';
	          ShortCut[4] = 'c';
	          ShortCut[5] = 'l';
	          ShortCut[6] = 's';
	          ShortCut[7] = 'r';
	          ShortCut[8] = 'u';
	          ShortCut[9] = 'i';
	}

	/// <summary>
	/// Rebuilds btn and ShortCut from the database with one query per button, for BtnKey 1 through
	/// 30, then refreshes the controls in a single pass at the end.
	/// </summary>
	private void loadCustom(){
	    int i;
	    string STR;
	    string  MsgStr;
	    bool doWarn=false;
	    ShortCut = new Char[31];


	    for(i=1;i<=30;i++){
	          // Each pass closes the previous reader first; on the first pass that is the reader
	          // loadbuttons used to read the flag.
	          dtr.Close();
	      	  try{
		          STR = "SELECT BtnDef, ShortCut FROM DATA WHERE BtnKey = " + i;
		          dtr = db.GetRec(STR);
	      	  }catch(Exception e) {
				MsgStr = e.ToString();
				System.Windows.Forms.MessageBox.Show("Failed to Load Custom Buttons!!!\n\n" + MsgStr);
				dtr.Close();
				
				return;

	      	  }
	          // The result of Read is not checked: when a BtnKey row is missing, the GetString
	          // calls below throw and their catches supply an empty label and no shortcut.
	          dtr.Read();
	          try {
	          		MsgStr = dtr.GetString(dtr.GetOrdinal("BtnDef"));
          	  }catch{MsgStr="";}
	          btn[i] = MsgStr;
	          try {
				MsgStr = dtr.GetString(dtr.GetOrdinal("ShortCut"));
				// A stored Y, y, N or n is replaced by "", so MsgStr[0] then throws and the catch
				// stores '\0'. Only the first character of any other value is kept, so a stored
				// "xyz" gives the shortcut 'x'.
				if(MsgStr.Equals("Y")||MsgStr.Equals("N")||MsgStr.Equals("y")||MsgStr.Equals("n")){
					MsgStr="";
					doWarn=true;
				}
				ShortCut[i] = MsgStr[0];
			}catch{ShortCut[i] = '\0';}
	    }

	    // The controls are updated once, after all 30 entries are read, and the Y/N warning
	    // appears at most once, however many buttons had it.
	    updateBtn();
	    if(doWarn){System.Windows.Forms.MessageBox.Show("You have defined Y, y, N, or n as a shortcut.  These are NOT allowed and were ignored.  Please redefine your shortcuts!","ERROR");}
	}

	/// <summary>
	/// Copies btn[1..30] onto the 30 controls in order; the first eight have named controls and the
	/// rest are btn9..btn30. Only an entry equal to the empty string hides its button, and every
	/// other entry makes it visible.
	/// </summary>
	private void updateBtn(){
		btnGrass.Text = btn[1];
		if(btn[1]==""){
			btnGrass.Visible = false;
		}else{
			btnGrass.Visible = true;
		}

		btnForb.Text = btn[2];
		if(btn[2]==""){
			btnForb.Visible = false;
		}else{
			btnForb.Visible = true;
		}

		btnShrub.Text = btn[3];
		if(btn[3]==""){
			btnShrub.Visible = false;
		}else{
			btnShrub.Visible = true;
		}

		btnCactus.Text = btn[4];
		if(btn[4]==""){
			btnCactus.Visible = false;
		}else{
			btnCactus.Visible = true;
		}

		btnLitter.Text = btn[5];
		if(btn[5]==""){
			btnLitter.Visible = false;
		}else{
			btnLitter.Visible = true;
		}

		btnSoil.Text = btn[6];
		if(btn[6]==""){
			btnSoil.Visible = false;
		}else{
			btnSoil.Visible = true;
		}

		btnRock.Text = btn[7];
		if(btn[7]==""){
			btnRock.Visible = false;
		}else{
			btnRock.Visible = true;
		}

		btnOther.Text = btn[8];
		if(btn[8]==""){
			btnOther.Visible = false;
		}else{
			btnOther.Visible = true;
		}

		btn9.Text = btn[9];
		if(btn[9]==""){
			btn9.Visible = false;
		}else{
			btn9.Visible = true;
		}

		btn10.Text = btn[10];
		if(btn[10]==""){
			btn10.Visible = false;
		}else{
			btn10.Visible = true;
		}

		btn11.Text = btn[11];
		if(btn[11]==""){
			btn11.Visible = false;
		}else{
			btn11.Visible = true;
		}

		btn12.Text = btn[12];
		if(btn[12]==""){
			btn12.Visible = false;
		}else{
			btn12.Visible = true;
		}

		btn13.Text = btn[13];
		if(btn[13]==""){
			btn13.Visible = false;
		}else{
			btn13.Visible = true;
		}

		btn14.Text = btn[14];
		if(btn[14]==""){
			btn14.Visible = false;
		}else{
			btn14.Visible = true;
		}

		btn15.Text = btn[15];
		if(btn[15]==""){
			btn15.Visible = false;
		}else{
			btn15.Visible = true;
		}

		btn16.Text = btn[16];
		if(btn[16]==""){
			btn16.Visible = false;
		}else{
			btn16.Visible = true;
		}

		btn17.Text = btn[17];
		if(btn[17]==""){
			btn17.Visible = false;
		}else{
			btn17.Visible = true;
		}

		btn18.Text = btn[18];
		if(btn[18]==""){
			btn18.Visible = false;
		}else{
			btn18.Visible = true;
		}

		btn19.Text = btn[19];
		if(btn[19]==""){
			btn19.Visible = false;
		}else{
			btn19.Visible = true;
		}

		btn20.Text = btn[20];
		if(btn[20]==""){
			btn20.Visible = false;
		}else{
			btn20.Visible = true;
		}

		btn21.Text = btn[21];
		if(btn[21]==""){
			btn21.Visible = false;
		}else{
			btn21.Visible = true;
		}

		btn22.Text = btn[22];
		if(btn[22]==""){
			btn22.Visible = false;
		}else{
			btn22.Visible = true;
		}

		btn23.Text = btn[23];
		if(btn[23]==""){
			btn23.Visible = false;
		}else{
			btn23.Visible = true;
		}

		btn24.Text = btn[24];
		if(btn[24]==""){
			btn24.Visible = false;
		}else{
			btn24.Visible = true;
		}

		btn25.Text = btn[25];
		if(btn[25]==""){
			btn25.Visible = false;
		}else{
			btn25.Visible = true;
		}

		btn26.Text = btn[26];
		if(btn[26]==""){
			btn26.Visible = false;
		}else{
			btn26.Visible = true;
		}

		btn27.Text = btn[27];
		if(btn[27]==""){
			btn27.Visible = false;
		}else{
			btn27.Visible = true;
		}

		btn28.Text = btn[28];
		if(btn[28]==""){
			btn28.Visible = false;
		}else{
			btn28.Visible = true;
		}

		btn29.Text = btn[29];
		if(btn[29]==""){
			btn29.Visible = false;
		}else{
			btn29.Visible = true;
		}

		btn30.Text = btn[30];
		if(btn[30]==""){
			btn30.Visible = false;
		}else{
			btn30.Visible = true;
		}
	}



	private void mnuLoadDefault_Click(System.Object sender, System.EventArgs e){

		// Both the database and the image must be loaded before the layout can be reset.
		if (STATE == state.NO_DATABASE || STATE == state.NO_IMAGE){
			System.Windows.Forms.MessageBox.Show("You must first select an Excel SamplePoint DataBase!","ERROR");
			return;
		}

		// The defaults go on screen before the flag is written, so the buttons change even if the
		// database update fails.
		loadDef();

		string STR;
          db.Open();
          if (!KEY_is_STR){
            // Setting Custom to "F" makes the next loadbuttons choose loadDef; the per-button
            // BtnDef and ShortCut rows are left as they are.
            STR = "UPDATE DATA SET Custom = \"F\" WHERE KEY = 1";
          }else{
            STR = "UPDATE DATA SET Custom = \"F\" WHERE KEY = '" + 1 + "'";
          }
          db.UpDate(STR);
          db.Close();
	}


	private void mnuCreate_Click(System.Object sender, System.EventArgs e){

		// LOADTHISFILE is cleared before the dialog opens, so only a path set while the dialog is
		// open leads to a load.
		LOADTHISFILE="";
		Form CB_Form = new CustomBtn();
		CB_Form.ShowDialog();
		// The state check here requires IMAGE_LOADED, which is stricter than the check doLoadBTN
		// does on its own.
		if (STATE == state.IMAGE_LOADED && LOADTHISFILE != "") {
			this.doLoadBTN(LOADTHISFILE);
		}

	}


	/// <summary>
	/// Reads up to 30 lines of a button file, and line i defines button i. If the file runs out,
	/// ReadLine returns null and each remaining button gets an empty label, which clears its row
	/// and hides it; lines after the 30th are never read.
	/// </summary>
	private void doLoadBTN(string inFile){
      // error is a shared flag that is read only after all the updates; resetting it here keeps a
      // true value from an earlier run from showing the outdated-database message.
      error=false;
	  if (STATE == state.NO_DATABASE || STATE == state.NO_IMAGE){
		System.Windows.Forms.MessageBox.Show("You must first select an Excel SamplePoint DataBase!","ERROR");
		return;
	  }
	  string ErrStr, STR, TOG, SC, DES;
	  Boolean INC_DESCRIP;
	  StreamReader sr;
          try{
              sr = new StreamReader(inFile);
          }catch(Exception ex) {ErrStr = ex.ToString();
              System.Windows.Forms.MessageBox.Show("FAILED to open Custom Button file.\n\n" + ErrStr);
              return;  }
	  int i;


	  // The old shortcuts are dropped before parsing, so every slot from 1 to 30 is set again by
	  // the loop.
	  ShortCut = new Char[31];

	  Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

	  // The reader is closed before the connection is opened for the updates below.
	  dtr.Close();
	  db.Open();

	  Boolean doWarn = false;

	  // A line is read before the loop starts, and the next one is read at the bottom of each
	  // pass.
	  STR = sr.ReadLine();
	  for(i=1;i<=30;i++){
		if (STR == null) {STR = "";}
	      SC = "";
	      // A line reads "name, description ShortCut =x". The comma must come after the first
	      // character; the description starts two characters past it, skipping the comma and a
	      // space (none when the line ends there), and stops before "ShortCut =".
	      if (STR.IndexOf(",") > 0) {INC_DESCRIP = true;}else{INC_DESCRIP = false;}
	      if (INC_DESCRIP) {
	            // Example: "Grass, perennial ShortCut =g" gives TOG "Grass", DES "perennial " with
	            // its trailing space, and SC "g".
	            TOG = STR.Substring(0,STR.IndexOf(","));
	            DES = STR.Substring(Math.Min(STR.IndexOf(",")+2, STR.Length));
	            if(STR.IndexOf("ShortCut =") > 0){DES = DES.Substring(0,DES.IndexOf("ShortCut ="));}
	      }else{TOG = STR;DES="";}



	      if(STR.IndexOf("ShortCut =") > 0){
	          // The 10 characters of "ShortCut =" are skipped, and the rest of the line is kept
	          // without trimming, so "ShortCut = g" yields " g" and its first character, a space.
	          SC = STR.Substring(STR.IndexOf("ShortCut =")+10);
	      }
 	     // Single quotes are doubled so that a label such as Devil's claw stays a valid SQL string
 	     // literal.
 	     STR = "UPDATE DATA SET BtnDef = '" + TOG.Replace("'", "''") + "' WHERE BtnKey = " + i;
	     db.UpDate(STR);
	     // This is the description update that the outdated-database message shown after the loop
	     // refers to.
	     STR = "UPDATE DATA SET DEF = '" + DES.Replace("'", "''") + "' WHERE BtnKey = " + i;
	     db.UpDate(STR);
		// IGNORE is true only while the ShortCut column is being updated.
		IGNORE=true;
		// A rejected Y or N shortcut is cleared before it is written, so the database and the
		// in-memory array stay in agreement.
		if(SC.Equals("Y")||SC.Equals("N")||SC.Equals("y")||SC.Equals("n")){
			doWarn=true;
			SC="";
		}
	     STR = "UPDATE DATA SET ShortCut = '" + SC.Replace("'", "''") + "' WHERE BtnKey = " + i;
	     db.UpDate(STR);
		IGNORE=false;
		// An empty shortcut is stored as '\0'; otherwise only the first character is used.
		if (SC == "") {
		  ShortCut[i] = '\0';
		}else {
		  ShortCut[i] = SC[0];
		}
	     btn[i] = TOG;
	     STR = sr.ReadLine();
	  }
	  sr.Close();
	  db.Close();
	  //Custom Buttons
          db.Open();
          if (!KEY_is_STR){
            // Setting Custom to "T" makes the next loadbuttons choose loadCustom, which reads back
            // the rows just written.
            STR = "UPDATE DATA SET Custom = \"T\" WHERE KEY = 1";
          }else{
            STR = "UPDATE DATA SET Custom = \"T\" WHERE KEY = '" + 1 + "'";
          }
          db.UpDate(STR);
          db.Close();



	  // The controls are refreshed from btn only after all the rows and the flag have been
	  // written.
	  updateBtn();
	  if(error){System.Windows.Forms.MessageBox.Show("You may have an outmoded Database.  The field DES is not defined.\nThe descriptions were NOT added to the database.","ERROR");}

	  if(doWarn){System.Windows.Forms.MessageBox.Show("You have defined Y, y, N, or n as a shortcut.  These are NOT allowed and were ignored.  Please redefine your shortcuts!","ERROR");}

	  // The early returns above all happen before the wait cursor is set, so this is the only
	  // place that needs to restore the cursor.
	  Cursor.Current = System.Windows.Forms.Cursors.Default;
	}

	private void mnuLoadCustom_Click(System.Object sender, System.EventArgs e){
       error=false;
	  if (STATE == state.NO_DATABASE || STATE == state.NO_IMAGE){
		System.Windows.Forms.MessageBox.Show("You must first select an Excel SamplePoint DataBase!","ERROR");
		return;
	  }
	  // Cancelling the dialog returns before doLoadBTN runs, so a cancel changes nothing.
	  string fileName = " ";
	  OpenFileDialog odb = new OpenFileDialog();
	  odb.Filter = "Custom Button Files  (*.Btn,*BTN)|*.btn;";
	  odb.FilterIndex = 1;
	  if (odb.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
	    fileName = odb.FileName;
	  }else {
	        return;
	  }

	doLoadBTN(fileName);
	}


	private void MakeDB_Click(System.Object sender, System.EventArgs e){

		// As in mnuCreate_Click, the path is cleared first, so only a database chosen while the
		// dialog is open gets loaded.
		LOADTHISFILE="";

		Form DB_Form=new frmMkDB();

		DB_Form.ShowDialog();

		if (LOADTHISFILE != "") {
	        // ExcelName is set before doLoadDB runs, so it already names the new database during
	        // the load.
	        ExcelName=LOADTHISFILE;
	        doLoadDB(LOADTHISFILE);
		}
	}





        private void btn9_Click(System.Object sender, System.EventArgs e){
        	nine();
	}
       /// <summary>
       /// A hidden button does nothing, so a shortcut to an unused slot has no effect, and P &lt; 0
       /// means there is no active point to record. The saved value is the button label followed by
       /// getStr(). This is the only button handler here that sleeps for delay between the
       /// highlight and the reset.
       /// </summary>
       private void nine(){
		if(!btn9.Visible){return;}
		if(P < 0){return;}
		String s = btn[9] + getStr();
		SavePoint(P, s);

		btn9.BackColor = System.Drawing.Color.SaddleBrown;
		btn9.Refresh();
		System.GC.Collect();
		System.Threading.Thread.Sleep(delay);
		btn9.BackColor= System.Drawing.Color.Tan;
		moveOne();
	}



        private void btn10_Click(System.Object sender, System.EventArgs e){
        	ten();
	}
       /// <summary>
       /// Same steps as nine() but with no pause, so the SaddleBrown colour shows only for the one
       /// Refresh before it is reset to Tan.
       /// </summary>
       private void ten(){
		if(!btn10.Visible){return;}
		if(P < 0){return;}
		// The label comes from btn[10], which updateBtn copies to btn10.Text, so the two match
		// after any load.
		String s = btn[10] + getStr();
		SavePoint(P, s);

		btn10.BackColor = System.Drawing.Color.SaddleBrown;
		btn10.Refresh();
		System.GC.Collect();
		btn10.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn11_Click(System.Object sender, System.EventArgs e){
        	eleven();
	}
      private void eleven(){
		if(!btn11.Visible){return;}
		if(P < 0){return;}
		String s = btn[11] + getStr();
		SavePoint(P, s);

		btn11.BackColor = System.Drawing.Color.SaddleBrown;
		btn11.Refresh();
		System.GC.Collect();
		btn11.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn12_Click(System.Object sender, System.EventArgs e){
        	twelve();
	}
	private void twelve(){
		if(!btn12.Visible){return;}
		if(P < 0){return;}
		String s = btn[12] + getStr();
		SavePoint(P, s);

		btn12.BackColor = System.Drawing.Color.SaddleBrown;
		btn12.Refresh();
		System.GC.Collect();
		btn12.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn13_Click(System.Object sender, System.EventArgs e){
        	thirteen();
	}
	private void thirteen(){
		if(!btn13.Visible){return;}
		if(P < 0){return;}
		String s = btn[13] + getStr();
		SavePoint(P, s);

		btn13.BackColor = System.Drawing.Color.SaddleBrown;
		btn13.Refresh();
		System.GC.Collect();
		btn13.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn14_Click(System.Object sender, System.EventArgs e){
     	fourteen();
	}
	private void fourteen(){
		if(!btn14.Visible){return;}
		if(P < 0){return;}
		String s = btn[14] + getStr();
		SavePoint(P, s);

		btn14.BackColor = System.Drawing.Color.SaddleBrown;
		btn14.Refresh();
		System.GC.Collect();
		btn14.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn15_Click(System.Object sender, System.EventArgs e){
        	fifteen();
	}
	private void fifteen(){
		if(!btn15.Visible){return;}
		if(P < 0){return;}
		String s = btn[15] + getStr();
		SavePoint(P, s);

		btn15.BackColor = System.Drawing.Color.SaddleBrown;
		btn15.Refresh();
		System.GC.Collect();
		btn15.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn16_Click(System.Object sender, System.EventArgs e){
        	sixteen();
	}
	private void sixteen(){
		if(!btn16.Visible){return;}
		if(P < 0){return;}
		String s = btn[16] + getStr();
		SavePoint(P, s);

		btn16.BackColor = System.Drawing.Color.SaddleBrown;
		btn16.Refresh();
		System.GC.Collect();
		btn16.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn17_Click(System.Object sender, System.EventArgs e){
        	seventeen();
	}
	private void seventeen(){
		if(!btn17.Visible){return;}
		if(P < 0){return;}
		String s = btn[17] + getStr();
		SavePoint(P, s);

		btn17.BackColor = System.Drawing.Color.SaddleBrown;
		btn17.Refresh();
		System.GC.Collect();
		btn17.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn18_Click(System.Object sender, System.EventArgs e){
        	eighteen();
	}
	private void eighteen(){
		if(!btn18.Visible){return;}
		if(P < 0){return;}
		String s = btn[18] + getStr();
		SavePoint(P, s);

		btn18.BackColor = System.Drawing.Color.SaddleBrown;
		btn18.Refresh();
		System.GC.Collect();
		btn18.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn19_Click(System.Object sender, System.EventArgs e){
        	nineteen();
	}
	private void nineteen(){
		if(!btn19.Visible){return;}
		if(P < 0){return;}
		String s = btn[19] + getStr();
		SavePoint(P, s);

		btn19.BackColor = System.Drawing.Color.SaddleBrown;
		btn19.Refresh();
		System.GC.Collect();
		btn19.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn20_Click(System.Object sender, System.EventArgs e){
        	twenty();
	}
	private void twenty(){
		if(!btn20.Visible){return;}
		if(P < 0){return;}
		String s = btn[20] + getStr();
		SavePoint(P, s);

		btn20.BackColor = System.Drawing.Color.SaddleBrown;
		btn20.Refresh();
		System.GC.Collect();
		btn20.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn21_Click(System.Object sender, System.EventArgs e){
        	twentyone();
	}
	private void twentyone(){
		if(!btn21.Visible){return;}
		if(P < 0){return;}
		String s = btn[21] + getStr();
		SavePoint(P, s);

		btn21.BackColor = System.Drawing.Color.SaddleBrown;
		btn21.Refresh();
		System.GC.Collect();
		btn21.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn22_Click(System.Object sender, System.EventArgs e){
        	twentytwo();
	}
	private void twentytwo(){
		if(!btn22.Visible){return;}
		if(P < 0){return;}
		String s = btn[22] + getStr();
		SavePoint(P, s);

		btn22.BackColor = System.Drawing.Color.SaddleBrown;
		btn22.Refresh();
		System.GC.Collect();
		btn22.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn23_Click(System.Object sender, System.EventArgs e){
        	twentythree();
	}
	private void twentythree(){
		if(!btn23.Visible){return;}
		if(P < 0){return;}
		String s = btn[23] + getStr();
		SavePoint(P, s);

		btn23.BackColor = System.Drawing.Color.SaddleBrown;
		btn23.Refresh();
		System.GC.Collect();
		btn23.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn24_Click(System.Object sender, System.EventArgs e){
        	twentyfour();
	}
	private void twentyfour(){
		if(!btn24.Visible){return;}
		if(P < 0){return;}
		String s = btn[24] + getStr();
		SavePoint(P, s);

		btn24.BackColor = System.Drawing.Color.SaddleBrown;
		btn24.Refresh();
		System.GC.Collect();
		btn24.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn25_Click(System.Object sender, System.EventArgs e){
        	twentyfive();
	}
	private void twentyfive(){
		if(!btn25.Visible){return;}
		if(P < 0){return;}
		String s = btn[25] + getStr();
		SavePoint(P, s);

		btn25.BackColor = System.Drawing.Color.SaddleBrown;
		btn25.Refresh();
		System.GC.Collect();
		btn25.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn26_Click(System.Object sender, System.EventArgs e){
        	twentysix();
	}
	private void twentysix(){
		if(!btn26.Visible){return;}
		if(P < 0){return;}
		String s = btn[26] + getStr();
		SavePoint(P, s);

		btn26.BackColor = System.Drawing.Color.SaddleBrown;
		btn26.Refresh();
		System.GC.Collect();
		btn26.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn27_Click(System.Object sender, System.EventArgs e){
        	twentyseven();
	}
	private void twentyseven(){
		if(!btn27.Visible){return;}
		if(P < 0){return;}
		String s = btn[27] + getStr();
		SavePoint(P, s);

		btn27.BackColor = System.Drawing.Color.SaddleBrown;
		btn27.Refresh();
		System.GC.Collect();
		btn27.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn28_Click(System.Object sender, System.EventArgs e){
        	twentyeight();
	}
	private void twentyeight(){
		if(!btn28.Visible){return;}
		if(P < 0){return;}
		String s = btn[28] + getStr();
		SavePoint(P, s);

		btn28.BackColor = System.Drawing.Color.SaddleBrown;
		btn28.Refresh();
		System.GC.Collect();
		btn28.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn29_Click(System.Object sender, System.EventArgs e){
        	twentynine();
	}
	private void twentynine(){
		if(!btn29.Visible){return;}
		if(P < 0){return;}
		String s = btn[29] + getStr();
		SavePoint(P, s);

		btn29.BackColor = System.Drawing.Color.SaddleBrown;
		btn29.Refresh();
		System.GC.Collect();
		btn29.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}



        private void btn30_Click(System.Object sender, System.EventArgs e){
        	thirty();
	}
	/// <summary>
	/// The last slot: buttons 9 to 30 all follow this same check, save, flash and moveOne sequence.
	/// </summary>
	private void thirty(){
		if(!btn30.Visible){return;}
		if(P < 0){return;}
		String s = btn[30] + getStr();
		SavePoint(P, s);

		btn30.BackColor = System.Drawing.Color.SaddleBrown;
		btn30.Refresh();
		System.GC.Collect();
		btn30.BackColor= System.Drawing.Color.Tan;
		moveOne();

	}


	private void mnuRandom_Click(System.Object sender, System.EventArgs e){

        	// The grid is cleared and random mode is switched on before the dialog opens, so
        	// random mode stays set even if the dialog changes nothing.
        	clearGrid();
        	mnuRandom.Checked=true;
        	RANDOM = true;
        	Form r = new Random();
        	r.ShowDialog();

		// A RandNum of 0 or less leaves the point count N unchanged.
		if(RandNum > 0){N = RandNum;}
		// A measurement already in progress (P >= 0) is restarted at point 0 and its text box is
		// cleared.
		if(P >= 0){
                    MessageBox.Show("Since you changed the grid size in the middle of measurements, You need to begin again!");
                    P=0;txtPoint.Text="";
                }
	}



	/// <summary>
	/// Places N random points inside the picture box, keeping 30 pixels clear at every edge and
	/// requiring each new point to be at least the minimum distance from all earlier ones. Example:
	/// a 400x300 box gives x in [30,370) and y in [30,270), because Next excludes its upper bound.
	/// </summary>
	private void setXYRand(int noTrys){
		int j, J;
		double  temp;
		// mindist is scaled into display pixels at the fitted scale CUR_SCALE (not the zoomed
		// scale) and then squared, to match the squared distances computed below.
		double dist = mindist*CUR_SCALE;
                // Example: mindist 10 at CUR_SCALE 0.5 gives 25, so points at (40,40) and (43,43),
                // with a squared distance of 18, are too close.
                dist *= dist;




		// J counts rejections across all points and is never reset, so noTrys limits the total
		// number of retries for the whole placement, not the retries for each point.
		J=0;
		ROK = true;
		int ymax,xmax, x;
		int border=30;
		Size sz = pbox.Size;
		ymax = sz.Height-border;
		xmax = sz.Width-border;

		for (int i = 1; i<=N; i++) {
			// x is reused for both coordinates, and the y value is drawn first, against the
			// height.
			x = r.Next(border,ymax);
			yPoint[i-1] = x;
			x = r.Next(border,xmax);
			xPoint[i-1] = x;

			for (j = 1; j<i; j++) {
		  		temp = (xPoint[j-1] - xPoint[i-1])*(xPoint[j-1] - xPoint[i-1]) + (yPoint[j-1] - yPoint[i-1])* (yPoint[j-1] - yPoint[i-1]);
		  		if (temp < dist) {
		    			J++;
		    			if(J <= noTrys){
		    				// Decrementing i and then breaking makes the outer i++ try the same
		    				// index again with fresh coordinates.
		    				i--;
		    			}else{
		    				ROK = false;
						System.Windows.Forms.MessageBox.Show("It is NOT possible to find all the random points with this minimum distance.\nPLEASE REDO RANDOM POINTS WITH A SMALLER DISTANCE!");
						return;
		    			}
		    			break;
		   		 }
			}

		}
	}



	/// <summary>
	/// Keeps the last 70 characters behind a "..." prefix. Example: a 100-character path gives s =
	/// 30, and the result is "..." plus characters 30–99, 73 characters in all; strings of 70 or
	/// fewer characters are returned unchanged.
	/// </summary>
	private String trunc(String str) {
		String p;
		int len = str.Length;
		if (len <= 70) { return str;}
		int s = len - 70;
		p = str.Substring(s, 70);
		p = "..." + p;
		return  p;
	}

	///////<summary>To improve scrolling</summary>
	public void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		// Wheel input goes to the focused control, so taking focus on a click lets the picture box
		// receive it.
		pbox.Focus();
	}

	public void OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e){
		double z;
		int ZI=0;
               if (STATE == state.NO_DATABASE || STATE == state.NO_IMAGE){return;}

		// A negative Delta zooms out by 2 and a positive one zooms in by 2. If txtZoom holds a
		// value other than ZOOM, that value is adopted first without a step: with ZOOM 5, text "5"
		// and the wheel turned down, ZOOM becomes 3, while text "8" gives 8.
		if( e.Delta < 0 ){
			try{
				z = System.Double.Parse(txtZoom.Text);
				// The cast drops the fraction and a negative sign is removed, so "2.7" gives 2 and
				// "-4" gives 4; if parsing fails, ZI stays 0, and the clamp below turns the result
				// into 1.
				ZI = (int) (z);
				if (ZI < 0) {ZI = -ZI;}

			}catch{}
			if (ZOOM == ZI) {
			 	ZOOM = ZOOM - 2;
			}else {
			 	ZOOM = ZI;
			}


			if (ZOOM < 1) {
			  ZOOM = 1;
			}

			z = ZOOM;
			reload();
			zoom(ZX, ZY, z);

			txtZoom.Text=ZOOM.ToString();
		}else{
			try{
				z = System.Double.Parse(txtZoom.Text);
				ZI = (int) (z);
				if (ZI < 0) {ZI = -ZI;}

			}catch{}
			if (ZOOM == ZI) {
			 	ZOOM = ZOOM + 2;
			}else {
			 	ZOOM = ZI;
			}
			if (ZOOM < 1) {ZOOM = 1;}
			// The upper limit MaxZ is applied only when zooming in, and both directions keep ZOOM
			// at 1 or more.
			if (ZOOM > MaxZ) {ZOOM = MaxZ;}

			z = ZOOM;
			reload();
			zoom(ZX, ZY, z);

			txtZoom.Text=ZOOM.ToString();

		}
	}

	///<summary>Changes the color of the current pin</summary>
	///<param name="Point">Pin number to be changed</param>
	///<param name="p">Color to change pin to</param>
	///<returns>nothing</returns>

	private void ColorCross(int Point, System.Drawing.Color p) {

		// Draws a four-armed cross into BIG_CUR_IMAGE, with a gap of SmallNum pixels around the
		// centre and arms reaching LargeNum pixels out, then sends a STAMP message. bp2ip converts
		// picture-box coordinates to full-image pixels: an image 2000 wide in a box 500 wide gives
		// 4, so xPoint 100 becomes x 400.
		int i, X, x, y, zz, LN;
		int R;
		double bp2ip = (double)BIG_CUR_IMAGE.Width / (double)pbox.Width;
                string HoldString;
                int SmallNum = 2;
                int LargeNum = 20;

                // Short arms of 5 pixels are used when either image dimension is at most X00.
                if(BIG_CUR_IMAGE.Width <= X00 || BIG_CUR_IMAGE.Height <= X00){
                    LargeNum = 5;
                }

		LN = (N-1);
          	if (!RANDOM) {
	                // In grid mode the pin number is split into column X = Point / LN and row i =
	                // Point % LN; with N 11, LN is 10, and Point 23 gives column 2 and row 3. In
	                // random mode the Point argument is ignored and P indexes both arrays.
	                i = Point % LN;
	                X = Point / LN;
	        }else {
		        X = P;
		        i = P;
	        }
	        x = ((System.Int32) (xPoint[X] * bp2ip));
	        y = ((System.Int32) (yPoint[i] * bp2ip));
		try {

		        // SetPixel throws when an arm goes outside the image; the pixels already drawn
		        // stay, the STAMP message is skipped and the catch shows its message.
		        zz=x-LargeNum;R=y;while(zz<=(x-SmallNum)){BIG_CUR_IMAGE.SetPixel(zz,R,p);zz++;}
		        zz=x+SmallNum;R=y;while(zz<=(x+LargeNum)){BIG_CUR_IMAGE.SetPixel(zz,R,p);zz++;}
		        R=y-LargeNum;zz=x;while(R<=(y-SmallNum)){BIG_CUR_IMAGE.SetPixel(zz,R,p);R++;}
		        R=y+SmallNum;zz=x;while(R<=(y+LargeNum)){BIG_CUR_IMAGE.SetPixel(zz,R,p);R++;}

                    // The trailing flag is 0 for red and 1 for any other colour.
                    if (p == System.Drawing.Color.Red) {
                        HoldString = "STAMP:" + x.ToString() + "," + y.ToString() + ",0";
                    } else {
                        HoldString = "STAMP:" + x.ToString() + "," + y.ToString() + ",1";
                    }
                    send(HoldString);

		} catch (System.Exception) {
			System.Windows.Forms.MessageBox.Show("Image may be TOO small, program is intended for larger resolution.","ERROR");
		}

	}

	private void Lighten_Click(System.Object sender, System.EventArgs e){
		if (RANDOM) { return; }
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		GC.Collect();
		// With two or more in NoProc the message is sent before the image is changed locally, and
		// with exactly one it is sent after; other values send nothing.
		if(NoProc >= 2){send("LIGHTEN:");}
		alterImage(20);
		show2(true);
		if(NoProc == 1){send("LIGHTEN:");}
		GC.Collect();
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
	}


	/// <summary>
	/// Rebuilds BIG_CUR_IMAGE by passing each byte of its byte form through ChangeData with the
	/// amount x, then redraws the displayed copy. Bytes before index 54 are left alone, and the
	/// loop stops at width*height*4: a 100x50 image processes bytes 54 through 19999.
	/// </summary>
	private void alterImage(int x) {
		if (STATE == state.NO_DATABASE || STATE == state.NO_IMAGE) {return;}
		int QQ, max;
		Bitmap Map;
		Graphics newB;

		Bitmap tempBM = BIG_CUR_IMAGE;
		byte[] arrayB = BitmapDataFromBitmap(tempBM);
		int _pic_width;
		int _pic_Height;
		_pic_width = tempBM.Width;
		_pic_Height = tempBM.Height;
		int pixelNum = _pic_width * _pic_Height;
		int bytesPerLine;
		bytesPerLine = pixelNum * 4;
		max = bytesPerLine;
		for (QQ = 54; QQ<max; QQ++) {
			arrayB[QQ] = ChangeData(arrayB[QQ], x);
		}
		tempBM = BitmapFromBitmapData(arrayB);
		// BIG_CUR_IMAGE is replaced before the scaled copy is drawn, so the display is built from
		// the changed pixels.
		BIG_CUR_IMAGE = tempBM;

		int NW, NH;
		// The lightened full image is redrawn at the fitted scale CUR_SCALE (not the zoomed scale)
		// so the displayed copy matches the new BIG_CUR_IMAGE.
		NW = (int)(BIG_CUR_IMAGE.Width*CUR_SCALE);
		NH = (int)(BIG_CUR_IMAGE.Height*CUR_SCALE);
		Map = new System.Drawing.Bitmap(NW, NH);
		newB = System.Drawing.Graphics.FromImage(Map);
		newB.DrawImage(BIG_CUR_IMAGE, 0, 0, NW, NH);
		newB.Dispose();
		CUR_IMAGE = Map;
		pbox.Image = CUR_IMAGE;
		// ChangeData also alters the crosses already drawn into BIG_CUR_IMAGE, so when BEGIN is
		// set the ring and the current cross are drawn again in their proper colour.
		if (BEGIN) {
		  StampRing();
		  ColorCross(P, ACTIVECOLOR);
		  restore();
		}

	}
}//end class
}
