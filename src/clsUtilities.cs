/*
 * Loads comma-separated file lines into a DataSet table and expands a start and end IPv4 address
 * into the addresses between them, reporting bad input by message box and a null result.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace WelnoRel.CALDEMEX.Snmpbrowser
{

	public class clsUtilities
	{
		
		public clsUtilities()
		{
			
		}



		/// <summary>
		/// Rows go into the table in ds that has TableName's name, and that table is returned; each
		/// line's split fields fill columns in order.
		/// </summary>
		public DataTable FillFromFile(string FileName, DataSet ds, DataTable TableName)
		{
			
			using(StreamReader streamFile = new StreamReader(FileName))
			{
				while(!(streamFile.Peek() == -1))
				{
				
					string buffer = streamFile.ReadLine();
					ds.Tables[TableName.TableName].Rows.Add(buffer.Split(','));
				}
			}
			return ds.Tables[TableName.TableName];
		}

		public ArrayList GenerateIP(String str1, String str2)
		{
			
			ArrayList a=new ArrayList();
			String[]s1=str1.Split('.');
			String[]s2=str2.Split('.');
			uint st,st1,st2,st3,ed,ed1,ed2,ed3;
			uint i,j;
			try
			{
				st=System.Convert.ToUInt16(s1[0].ToString());
			}
			catch(Exception e)
			{
				MessageBox.Show("Enter Starting IP");
				return null;
			}
			
			try
			{
				ed=System.Convert.ToUInt16(s2[0].ToString());
				
			}
			catch(Exception e)
			{
				MessageBox.Show("Enter Ending IP");
				return null;	
			}

			try
			{
				st1=System.Convert.ToUInt16(s1[1].ToString());
				ed1=System.Convert.ToUInt16(s2[1].ToString());
				st2=System.Convert.ToUInt16(s1[2].ToString());
				st3=System.Convert.ToUInt16(s1[3].ToString());
				ed2=System.Convert.ToUInt16(s2[2].ToString());
				ed3=System.Convert.ToUInt16(s2[3].ToString());
			}

			catch(Exception e)
			{
				MessageBox.Show("Incorrect IP Formate");
				return null;
			}


			i=0;
			j=0;
			String str="";
			uint k=0;
			for(i=st;i<=ed;i++)
				for(j=st1;j<=255;j++)
				{
					for(k=st2;k<=255;k++)
					{
						for(uint l=st3; l<255; l++)
						{ 
							str=i.ToString()+"."+j.ToString()+"."+k+"."+l;				
							a.Add(str);
							if(str.Equals(str2))
								return a;
						}
						st3=1;
						st2=0;
					}
					st1=0;
				}
			return a;
		}
	}
}
