<!DOCTYPE html>
<!-- Page of the local stand-in server (stubs/server), not the vendor's. -->
<html><head><meta charset="utf-8"><title>找回密码</title></head>
<body style="margin:8px;font:12px sans-serif">
<h3>找回密码</h3>
<p>请在软件内的“用户找回密码”窗口输入用户名，验证码将发送到注册时填写的邮箱。</p>
</body></html>
