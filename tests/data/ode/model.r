#$Model definition ODE
#$ ka, V, k
#$
formED<-function(t,y,p)
{
  ka<-p[1]
  V<-p[2]
  k<-p[3]
  yd1<--ka*y[1]
  yd2<-ka*y[1]-k*y[2]
  list(c(yd1,yd2))
}
