/*
 * Checks user input: an IPv4 address in dotted form and a port number in the 0 to 65535 range.
 */
using System;

namespace WelnoRel.CALDEMEX.Snmpbrowser
{
	public class clsValidation
	{

		public clsValidation()
		{
		
		}

		public bool isValidIP(string ip)
		{
	
			try
			{
				char[] c=ip.ToCharArray(0,ip.Length-1);
				int rem=ip.Length;
				int point1,point2,point3,point4;
   
				for(int counter=0;counter<rem;counter++)
				{
				
					point1=ip.IndexOf('.',0);
					try
					{
						// The first pass splits on the first three dots and decides, the fourth
						// part taking the rest of the string; a missing dot, an empty string or a
						// non-number throws and gives false.
						if((System.Convert.ToInt32(ip[point1]))==(46))
						{
					
							string str1 = ip.Substring(0,point1);
							point2=ip.IndexOf('.',point1+1);
					
							string str2=ip.Substring(point1+1,point2-point1-1);
							point3=ip.IndexOf('.',point2+1);
					
							string str3=ip.Substring(point2+1,point3-point2-1);
							point4=ip.Length;
					
							string str4=ip.Substring(point3+1,point4-point3-1);

							int i1= System.Convert.ToInt32(str1,10);
							int i2= System.Convert.ToInt32(str2,10);
							int i3= System.Convert.ToInt32(str3,10);
							int i4= System.Convert.ToInt32(str4,10);

							if(i1>=0&&i1<=255)
							{
								if(i2>=0&&i2<=255)
								{
									if(i3>=0&&i3<=255)
									{
										if(i4>0&&i4<255)
										{
									
											return true;
										}
									}
								}
							}													
							return false;
						}
					}
					catch(Exception e)
					{
				
						return false;
					}	
				}
			}
			catch(Exception e)
			{
		
				return false;
			}
			return true;
		}


		public bool isValidPort(int port)
		{
			if(port>=0)
			{
				if(port<=65535)
					return true;
			}
			return false;
		}
	}
}
