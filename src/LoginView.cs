/*
 * Login screen view that records its view id on Show and otherwise keeps the base show and hide
 * behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginView : IViewTiny
{
    public Button m_btnLogin;

    protected override void AddButtonEvent()
    {
        m_btnLogin.onClick.AddListener(()=> {
        });
    }

    public override void Show()
    {
        base.Show();
        m_nViewId = UIViewId.nLoginView;
    }

    public override void Hide()
    {
        base.Hide();
    }
}
