/*
 * A one-method callback contract; UIClickListener implements it to grant coins.
 */
namespace SelteMex
{
	internal interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}
}
